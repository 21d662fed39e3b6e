using UnityEngine;

/// <summary>
/// Scrolls the ground toward the horses at a fixed speed. The ground carries the finishline
/// object, which meets HR_FinishLine at the end of the race and stops the scroll.
/// </summary>
public class HR_GroundManager : MonoBehaviour
{
    public static HR_GroundManager Inst;

    // Pixels per second.
    [SerializeField] private float Ground_Speed = 300f;
    private bool Ground_Run;
    private Vector3 Start_Pos;

    void Awake()
    {
        Inst = this;
        Start_Pos = transform.localPosition;
    }

    void Update()
    {
        if (Ground_Run)
        {
            transform.localPosition -= new Vector3(Ground_Speed * Time.deltaTime, 0, 0);
        }
    }

    public void Start_Ground_Anim()
    {
        Ground_Run = true;
    }

    public void Stop_Ground_Animation()
    {
        Ground_Run = false;
    }

    public void Reset_Ground_Anim()
    {
        Ground_Run = false;
        transform.localPosition = Start_Pos;
    }

    public void SET_REJOIN_POSITION(float x)
    {
        transform.localPosition = new Vector3(x, Start_Pos.y, Start_Pos.z);
    }
}
