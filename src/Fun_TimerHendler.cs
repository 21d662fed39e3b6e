/*
 * Runs a betting-round countdown and a parallel float timer. StartTimerAnim resets both, then
 * seeds them, and takes the rejoin case into account. Update raises Current_Ammount until it
 * passes End_Ammount and then resets everything. Time_Count runs once a second and lowers the
 * displayed count. At 10 or below it locks the bet buttons, plays a sound once, and may auto-send
 * the bet.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fun_TimerHendler : MonoBehaviour
{
    public static Fun_TimerHendler Inst;

    [SerializeField] Text TXT_Timer_Counter;

    public bool Timer_flag;
    public float Current_Ammount;
    public float End_Ammount;
    public float TimerCountEndAmount;
    public float speed = 1f;
    internal bool check;

    void Start()
    {
        Inst = this;
    }

    internal void StartTimerAnim(float startTimer, float endTimer , bool rejoin)
    {
        // Resetting first cancels any running Time_Count, so InvokeRepeating below never stacks a
        // second copy.
        reset_turn_timer();

        if (rejoin)
        {
            // On rejoin, for example start 20 and end 30, the float timer resumes at 10 and the
            // countdown shows 20.
            Current_Ammount = endTimer - startTimer;
            TimerCountEndAmount = startTimer;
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

        InvokeRepeating("Time_Count", 1, 1);
    }

    void Update()
    {
        if (Timer_flag)
        {
            if (Current_Ammount <= End_Ammount)
            {
                Current_Ammount += speed * Time.deltaTime;
            }
            else
            {
                reset_turn_timer();
            }
        }
    }

    void Time_Count()
    {
        if (TimerCountEndAmount > 0)
        {
            TimerCountEndAmount -= 1;
            TXT_Timer_Counter.text = TimerCountEndAmount.ToString();
            // This check repeats on every tick from 10 down, and the check flag keeps the sound to
            // one play per round.
            if (TimerCountEndAmount <= 10)
            {
                
                Fun_Manager.Inst.DISABLE_BUTTON_AFTER_10SEC(false);

                Fun_Manager.Inst.BTN_CENCEL_BET.interactable = false;
                if(!check)
                {
                    check = true;
                    HR_SoundManager.Inst.PlaySFX_SPIN(4);
                }
               
            }
            // This is tested on every tick at 10 or below, so BET_SEND is called each second while
            // BetPlaced stays false.
            if (TimerCountEndAmount <= 10 && !Fun_Manager.Inst.BetPlaced && GS.Inst.Last_10Sec_Bet)
            {
                Fun_Manager.Inst.BET_SEND();
            }
        }
        else
        {
            TXT_Timer_Counter.text = "0";
            CancelInvoke("Time_Count");
        }

    }
    public void reset_turn_timer()
    {
        CancelInvoke("Time_Count");
        TXT_Timer_Counter.text = "0";
        Timer_flag = false;
        check = false;
        Current_Ammount = 0f;
        TimerCountEndAmount = 0;
        End_Ammount = 0f;
    }
}
