using UnityEngine;

/// <summary>
/// One horse in its lane. The server's speed (1-5) sets the horse's place in the pack: it runs
/// forward or drops back toward Speed * Pack_Gap, so 5, the winner, pulls ahead of every other.
/// Its number adds a small spread (under one Pack_Gap), so no two horses of one speed share a place.
/// </summary>
public class HR_HorseAnimation : MonoBehaviour
{
    // 1-based horse number.
    public int MyNo;
    public float Win_Distance;
    public int My_Speed;
    public bool Is_Running;

    [SerializeField] private float Pack_Gap = 60f;
    [SerializeField] private float Number_Gap = 4f;
    // How quickly the horse closes on its new place, per second.
    [SerializeField] private float Catch_Rate = 3f;

    void Update()
    {
        if (!Is_Running) return;
        Vector3 pos = transform.localPosition;
        pos.x += (My_Speed * Pack_Gap + MyNo * Number_Gap - pos.x) * Mathf.Min(1f, Catch_Rate * Time.deltaTime);
        transform.localPosition = pos;
    }

    public void Move_New_Position(int speed)
    {
        My_Speed = speed;
    }

    public void Horse_Run_Start()
    {
        Is_Running = true;
    }

    public void RESET_HORSE()
    {
        Is_Running = false;
        My_Speed = 0;
        Win_Distance = 0;
        transform.localPosition = new Vector3(0, transform.localPosition.y, transform.localPosition.z);
    }
}
