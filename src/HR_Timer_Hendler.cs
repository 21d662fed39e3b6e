/*
 * Runs a once-per-second turn countdown, shown as zero-padded text and a fill image, and is
 * reached through the static Inst. StartTimerAnim clears any running countdown, sets the remaining
 * and total seconds, then schedules Time_Count every second. Time_Count decrements and redraws,
 * and with three seconds left it plays a sound, hides the bet area and starts the ground timer. It
 * stops itself once zero is reached, and reset_turn_timer zeroes all state.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class HR_Timer_Hendler : MonoBehaviour
{
    #region PUBLIC_VARIABLES

    /// <summary>
    /// Assigned in Start, so it stays null until this component's Start has run.
    /// </summary>
    public static HR_Timer_Hendler Inst;

    public bool Timer_flag = false;
    public float Current_Ammount;
    public float End_Ammount;
    public float TimerCountEndAmount;

    #endregion PUBLIC_VARIABLES

    #region PRIVATE_VARIABLES

    internal bool check = false;

    [SerializeField]
    private TextMeshProUGUI TXT_Timer_Counter;
    [SerializeField]
    private Image FillerIMG;

    #endregion PRIVATE_VARIABLES

    #region UNITY_CALLBACKS

    void Start()
    {
        Inst = this;
    }

    #endregion UNITY_CALLBACKS

    #region PUBLIC_FUNCTIONS

    internal void StartTimerAnim(float startTimer, float endTimer, bool rejoin)
    {
        // Cancels any earlier Time_Count schedule so repeated calls don't run two countdowns at
        // once.
        reset_turn_timer();
        this.transform.localScale = Vector3.one;
        if (rejoin)
        {
            // On rejoin startTimer is the seconds still left: with 5 of 20 left, elapsed is 15 and
            // the fill starts at 0.25.
            Current_Ammount = endTimer - startTimer;
            TimerCountEndAmount = startTimer;
            FillerIMG.fillAmount = startTimer / endTimer;
        }
        else
        {
            TimerCountEndAmount = endTimer;
            Current_Ammount = startTimer;
        }
        End_Ammount = endTimer;
        Timer_flag = true;
        check = false;
        if (TimerCountEndAmount > 9)
        {
            TXT_Timer_Counter.text = "0" + TimerCountEndAmount.ToString();
        }
        else
        {
            TXT_Timer_Counter.text = "00" + TimerCountEndAmount.ToString();
        }
        // The first tick comes one second after the start, then one every second.
        InvokeRepeating("Time_Count", 1, 1);
    }

    #endregion PUBLIC_FUNCTIONS

    #region PRIVATE_FUNCTIONS

    void Time_Count()
    {
        if (TimerCountEndAmount > 0)
        {
            TimerCountEndAmount--;
            if (TimerCountEndAmount > 9)
            {
                TXT_Timer_Counter.text = "0" + TimerCountEndAmount.ToString();
            }
            else
            {
                TXT_Timer_Counter.text = "00" + TimerCountEndAmount.ToString();
            }
            // Fill is the fraction of time left, e.g. 15 of 20 seconds gives 0.75.
            FillerIMG.fillAmount = TimerCountEndAmount / End_Ammount;
            if (TimerCountEndAmount == 3)
            {
                HR_SoundManager.Inst.PlaySFX(1);
                HR_Manager.Inst._Bet_Area_view_ON(false);
                HR_Ground_Timer.Inst.StartTimerAnim(3, 3, false);
            }
        }
        else
        {
            // Reached on the tick after the count hits zero, so the last redraw has already shown
            // "000".
            Timer_flag = false;
            TXT_Timer_Counter.text = "000";
            CancelInvoke("Time_Count");
        }
    }

    public void reset_turn_timer()
    {
        CancelInvoke("Time_Count");
        TXT_Timer_Counter.text = "000";
        Timer_flag = false;
        check = false;
        FillerIMG.fillAmount = 0;
        Current_Ammount = 0;
        TimerCountEndAmount = 0;
        End_Ammount = 0;
    }
    #endregion PRIVATE_FUNCTIONS
}
