/*
 * Spins a 2D wheel to a chosen result and then hands the result to Fun_Manager.
 * AutomaticStartSpinner maps the result number to a wheel slot and works out a target angle, and
 * the SpinTheWheel coroutine eases the RectTransform toward that angle along an animation curve.
 * When the spin ends, a random ball animation plays, and after two seconds SHOW_VAL hides the ball
 * and reports Fun_Manager.Inst.Win_Number.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Fun_Spinner : MonoBehaviour
{
    public static Fun_Spinner Inst;
    public List<AnimationCurve> animationCurves; //Animation curves of different type

    public RectTransform Spin_Rect;
    bool spinning;
    /// <summary>
    /// Degrees per slot, set in Start; at 18 the wheel holds 20 slots.
    /// </summary>
    float anglePerItem;
    int spinTime;
    int itemNumber;
    public GameObject FunBallAnim_Object;
    int SpinIndex;
   
    void Start()
    {
        Inst = this;
        spinning = false;
        anglePerItem = 18;
    }

    public void AutomaticStartSpinner(int time, int number)
    {
        Fun_Manager.Inst.SpinDimondAnimator.enabled= true;
        FunBallAnim_Object.SetActive(true);
        spinTime = time;
        itemNumber = Get_Actual_SpinValue(number);
        // Negative full turns plus the slot offset. For example, time 2 and number 3 give slot 4
        // and -720 + 72 = -648 degrees.
        float maxAngle = 360 * -spinTime + (itemNumber * anglePerItem);
        // The duration passed is 15 per full turn, counted in the coroutine's own timer units.
        StartCoroutine(SpinTheWheel(15 * spinTime, maxAngle));
    }
    IEnumerator SpinTheWheel(float time, float maxAngle)
    {
        spinning = true;
        float timer = 0.0f;
        float startAngle = Spin_Rect.eulerAngles.z;
        // Subtracting the current angle makes the final absolute rotation equal the target
        // whatever the wheel's starting angle was.
        maxAngle = maxAngle - startAngle;
        int animationCurveNumber = 0; 

        while (timer < time)
        {
            float angle = maxAngle * animationCurves[animationCurveNumber].Evaluate(timer / time);
            Spin_Rect.eulerAngles = new Vector3(0.0f, 0.0f, angle + startAngle);
            // The timer advances by a fixed step each frame, not by elapsed time, so the spin
            // length depends on frame count.
            timer += Time.maximumDeltaTime / 1.5f;
            yield return 0;
        }
        // Snaps to the exact target, because the loop stops before the curve reaches 1.
        Spin_Rect.eulerAngles = new Vector3(0.0f, 0.0f, maxAngle + startAngle);
        spinning = false;
        // Random.Range with ints excludes the upper bound, so this plays Fun1, Fun2 or Fun3.
        FunBallAnim_Object.GetComponent<Animator>().Play("Fun" + Random.Range(1,4));
        HR_SoundManager.Inst.StopSFX();
        Invoke("SHOW_VAL", 2f);
    }

    void SHOW_VAL()
    {
        FunBallAnim_Object.GetComponent<Animator>().Play("FunBallAnim");
        FunBallAnim_Object.SetActive(false);
        Fun_Manager.Inst.SpinDimondAnimator.enabled = false;
        // The reported value is read from Fun_Manager, not from the slot the wheel stopped on.
        Fun_Manager.Inst.SHOW_SPINED_VALUE(Fun_Manager.Inst.Win_Number);
    }

    /// <summary>
    /// Maps a result to a slot index: 0 gives 18, 1 gives 0, and 2 to 9 give 2 × (n − 1). Any other
    /// input falls through to 0.
    /// </summary>
    int Get_Actual_SpinValue(int no)
    {
        int actualNo = 0;
        switch (no)
        {
            case 0:
                actualNo = 18;
                break;
            case 1:
                actualNo = 0;
                break;
            case 2:
                actualNo = 2;
                break;
            case 3:
                actualNo = 4;
                break;
            case 4:
                actualNo = 6;
                break;
            case 5:
                actualNo = 8;
                break;
            case 6:
                actualNo = 10;
                break;
            case 7:
                actualNo = 12;
                break;
            case 8:
                actualNo = 14;
                break;
            case 9:
                actualNo = 16;
                break;
        }
        return actualNo;
    }
}
