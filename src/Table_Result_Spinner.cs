using UnityEngine;

/// <summary>
/// The result wheel of a roulette: one child of Wheel a number, named by it and laid at its slot.
/// </summary>
public class Table_Result_Spinner : MonoBehaviour
{
    public Transform Wheel, Ball;

    public void ResultBallSwap(string number)
    {
        // Before the first result the stored number is empty and the ball stays where it is.
        Transform slot = Wheel.Find(number);
        if (slot != null)
        {
            Ball.localPosition = slot.localPosition;
        }
    }
}
