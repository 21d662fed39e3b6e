using UnityEngine;

/// <summary>
/// Moves the whole pack forward: slowly while the ground scrolls, fast (speed 5) once the finish
/// line has stopped the ground, and slowed while HR_Win_Slomotion.Slow_Action is set.
/// </summary>
public class HR_All_Horse_Move : MonoBehaviour
{
    public static HR_All_Horse_Move Inst;
    public float MySpeed = 0.5f;
    public bool Run_Move;

    // Pixels per second for each point of MySpeed.
    [SerializeField] private float Speed_Unit = 40f;
    [SerializeField] private float Slow_Factor = 0.2f;
    private Vector3 Start_Pos;

    void Awake()
    {
        Inst = this;
        Start_Pos = transform.localPosition;
    }

    void Update()
    {
        if (!Run_Move) return;
        float speed = MySpeed * Speed_Unit;
        if (HR_Win_Slomotion.Inst.Slow_Action)
        {
            speed *= Slow_Factor;
        }
        transform.localPosition += new Vector3(speed * Time.deltaTime, 0, 0);
    }

    public void SET_REJOIN_POSITION(float x)
    {
        transform.localPosition = new Vector3(x, Start_Pos.y, Start_Pos.z);
    }

    public void RESET_HORSE_POS()
    {
        transform.localPosition = Start_Pos;
    }
}
