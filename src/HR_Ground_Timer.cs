/*
 * Runs a one-second countdown panel. StartTimerAnim resets state, opens the panel and schedules
 * Time_Count every second, which lowers the count, updates the label and fill, and closes the
 * panel at zero. reset_turn_timer cancels the schedule and restores the idle values;
 * StartTimerAnim calls it first, so two schedules never run at once.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class HR_Ground_Timer : MonoBehaviour
{
    public static HR_Ground_Timer Inst;

    public bool Timer_flag;
    public float Current_Ammount;
    public float End_Ammount;
    public float TimerCountEndAmount;
    [SerializeField] private TextMeshProUGUI TXT_Timer_Counter;
    [SerializeField] private Image FillerIMG;
    internal bool check;

    private void Start()
    {
        Inst = this;
    }



    #region Timer
    internal void StartTimerAnim(float startTimer, float endTimer, bool rejoin)
    {
        reset_turn_timer();
        GS.Inst.iTwin_Open(gameObject);
        if (rejoin == true)
        {
            // On rejoin, startTimer is the seconds left: with start 5 and end 15 the label shows 5
            // and the fill starts at 5/15 ≈ 0.33.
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
        TXT_Timer_Counter.text = TimerCountEndAmount.ToString();
        InvokeRepeating("Time_Count", 1f, 1f);
    }
    void Time_Count()
    {
        if (TimerCountEndAmount > 0)
        {
            TimerCountEndAmount--;
            TXT_Timer_Counter.text = TimerCountEndAmount.ToString();
            FillerIMG.fillAmount = TimerCountEndAmount / End_Ammount;
            // The panel closes at zero; the next tick takes the else branch, which stops the
            // repeat and resets the label to 3.
            if (TimerCountEndAmount == 0)
            {
                GS.Inst.iTwin_Close(gameObject, 0.3f);
            }
        }
        else
        {
            GS.Inst.iTwin_Close(gameObject, 0.1f);
            Timer_flag = false;
            TXT_Timer_Counter.text = "3";
            CancelInvoke("Time_Count");
        }
    }

    public void reset_turn_timer()
    {
        CancelInvoke("Time_Count");
        TXT_Timer_Counter.text = "3";
        Timer_flag = false;
        check = false;
        FillerIMG.fillAmount = 1;

        Current_Ammount = 0;
        TimerCountEndAmount = 0;
        End_Ammount = 0;
    }
    #endregion



}
