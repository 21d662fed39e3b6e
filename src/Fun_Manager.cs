using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene-wide controller for the Fun Target table: reads the server's game state, drives the
/// wheel and the countdown, and sends the bets on the board (the numbers 0-9).
/// </summary>
public class Fun_Manager : MonoBehaviour
{
    public static Fun_Manager Inst;

    public int Selected_Bet_Amount = 10;

#pragma warning disable 0649
    [SerializeField] public TextMeshProUGUI TxtGameID;
    [SerializeField] public TextMeshProUGUI TxtTotalBalance;
    [SerializeField] public TextMeshProUGUI TxtWinChips;
    [SerializeField] public TextMeshProUGUI TxtPlayChips;
    // The time alone: the ticket printer adds its own "Draw Time" label.
    [SerializeField] public TextMeshProUGUI Txt_DROW_TIME;
    public Text TxtAdminText;
    [SerializeField] private Text Txt_SpinValue;
    [SerializeField] private Toggle Toggle_AC;
    // One button a number, 0-9; its stake is the text below it.
    [SerializeField] private List<Button> Number_BTN_LIST;
    [SerializeField] private List<Text> Txt_Stake_LIST;

    [Header("Winner screen")]
    [SerializeField] private GameObject WinnerScreen;
    [SerializeField] private Text Txt_WinnerNumber, Txt_WinAmount;
#pragma warning restore 0649
    public Animator SpinDimondAnimator;
    public Button BTN_CENCEL_BET;
    public Button BTN_CLEAR;
    public Button BTN_BET;

    public string GameID = "";
    public string Win_Number = "";
    // True while a win waits in the win field; WINNER_DECLARE then leaves that field alone.
    public bool Take = false;
    public bool BetPlaced = false;
    public double TotalWin_Chips = 0;
    internal int GameMainTimer = 0;
    internal int RoundStartTimer = 0;
    private string AdminMessage = "";

    private void Awake()
    {
        Inst = this;
    }

    private void Start()
    {
        SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_GAME_INFO(true));
    }

    /// <summary>
    /// As on the horse table: the toggle's current state is what gets sent.
    /// </summary>
    public void AC(bool ac)
    {
        SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_AUTO_ON_OFF(Toggle_AC.isOn));
    }

    #region GAME STATE
    /// <summary>
    /// Rebuilds the table for a round that is already running, from the server's snapshot.
    /// </summary>
    public void JOIN_OLD_GAME(JSONObject data)
    {
        PreeLoader.Inst.Stop_Loader();
        string current_game_state = data.GetField("game_state").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        GameID = data.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TotalWin_Chips = double.Parse(data.GetField("win").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        // As on the horse table: the shown balance adds this round's win to the wallet.
        GS.Inst._userData.TotalChips = double.Parse(data.GetField("total_wallet").ToString().Trim(Casino_Config.Inst.trim_char_arry)) + TotalWin_Chips;
        TxtPlayChips.text = data.GetField("user_total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        BetPlaced = double.Parse(TxtPlayChips.text) > 0;
        Take = TotalWin_Chips > 0;
        TxtWinChips.text = TotalWin_Chips.ToString();
        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));

        Fun_History.Inst.SET_HISTO(data);
        Board_TEXT_DATA_SET();
        DISABLE_BUTTON_AFTER_10SEC(false);
        BTN_CENCEL_BET.interactable = false;
        switch (current_game_state)
        {
            case "game_timer_start":
                // Above 10 s betting is open; the timer locks it again at 10.
                if (GameMainTimer > 10)
                {
                    TxtAdminText.text = "Place your bet";
                    DISABLE_BUTTON_AFTER_10SEC(true);
                    BTN_CENCEL_BET.interactable = true;
                }
                Fun_TimerHendler.Inst.StartTimerAnim(GameMainTimer, GameMainTimer, true);
                break;
            case "start_spin":
                START_SPIN(data);
                break;
            case "winner_declare":
                WINNING_SCREEN(data);
                SHOW_SPINED_VALUE(Win_Number);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Fills the header from current fields: game id and the user's chips.
    /// </summary>
    public void Board_TEXT_DATA_SET()
    {
        TxtGameID.text = "GAME ID : " + GameID;
        TxtTotalBalance.text = GS.Inst._userData.TotalChips.ToString();
    }

    /// <summary>
    /// Passing true enables betting and false locks it: the numbers, clear and bet.
    /// </summary>
    internal void DISABLE_BUTTON_AFTER_10SEC(bool Enable_Disable)
    {
        BTN_CLEAR.interactable = Enable_Disable;
        BTN_BET.interactable = Enable_Disable;
        for (int i = 0; i < Number_BTN_LIST.Count; i++)
        {
            Number_BTN_LIST[i].interactable = Enable_Disable;
        }
    }
    #endregion

    #region TIMER Function
    internal void START_NEW_ROUND(JSONObject data)
    {
        STOP_ROUND_TIMER();
        RoundStartTimer = int.Parse(data.GetField("time").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        AdminMessage = data.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtAdminText.text = AdminMessage + " in " + RoundStartTimer;
        InvokeRepeating("start_roundtimer", 1, 1);
    }
    void start_roundtimer()
    {
        RoundStartTimer--;
        TxtAdminText.text = AdminMessage + " in " + RoundStartTimer;
        if (RoundStartTimer <= 0)
        {
            STOP_ROUND_TIMER();
            TxtAdminText.text = "Place your chips";
        }
    }
    void STOP_ROUND_TIMER()
    {
        TxtAdminText.text = "";
        RoundStartTimer = 0;
        AdminMessage = "";
        CancelInvoke("start_roundtimer");
    }

    internal void START_MAIN_TIMER(JSONObject data)
    {
        // The receiver has just written the admin text, so only the round countdown is stopped.
        CancelInvoke("start_roundtimer");
        GameID = data.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        Fun_TimerHendler.Inst.StartTimerAnim(0, GameMainTimer, false);
        WinnerScreen.transform.localScale = Vector3.zero;
        CLEAR_BOARD();
        BetPlaced = false;
        TxtPlayChips.text = "0";
        Board_TEXT_DATA_SET();
        DISABLE_BUTTON_AFTER_10SEC(true);
        BTN_CENCEL_BET.interactable = true;
    }
    #endregion

    #region SPIN AND RESULT
    /// <summary>
    /// win_card is "number|x". The wheel turns once for every 3 s of spin time, so it stops
    /// (and the value shows 2 s later) before the draw.
    /// </summary>
    internal void START_SPIN(JSONObject data)
    {
        TxtAdminText.text = "Spin started";
        DISABLE_BUTTON_AFTER_10SEC(false);
        BTN_CENCEL_BET.interactable = false;
        Txt_SpinValue.text = "";
        Win_Number = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|')[0];
        int timer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        HR_SoundManager.Inst.PlaySFX_SPIN(2);
        Fun_Spinner.Inst.AutomaticStartSpinner(timer / 3, int.Parse(Win_Number));
    }

    public void SHOW_SPINED_VALUE(string value)
    {
        Txt_SpinValue.text = value;
    }

    internal void WINNING_SCREEN(JSONObject data)
    {
        string[] winCard = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|');
        Win_Number = winCard[0];
        TxtAdminText.text = "Winner declared";
        Txt_DROW_TIME.text = data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Fun_History.Inst.SET_HISTO(data);
        // A multiplier of 1 is not shown.
        Txt_WinnerNumber.text = winCard[0] + (int.Parse(winCard[1]) > 1 ? " x" + winCard[1] : "");
        Txt_WinAmount.text = "";
        WinnerScreen.transform.localScale = Vector3.one;
        HR_SoundManager.Inst.PlaySFX(3);
    }

    internal void CONGO_WINNING(JSONObject data)
    {
        Take = bool.Parse(data.GetField("take").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TotalWin_Chips = double.Parse(data.GetField("total_win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        TxtWinChips.text = TotalWin_Chips.ToString();
        Txt_WinAmount.text = "YOU WON " + data.GetField("win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
    }
    #endregion

    #region Chips and bet Button
    public void SELECT_CHIP(int value)
    {
        HR_SoundManager.Inst.PlaySFX(0);
        Selected_Bet_Amount = value;
    }

    /// <summary>
    /// Adds the selected chip to a number; refused when the balance left cannot cover it.
    /// </summary>
    public void ADD_CHIP(int number)
    {
        HR_SoundManager.Inst.PlaySFX(0);
        if (float.Parse(TxtTotalBalance.text) > 0 && float.Parse(TxtTotalBalance.text) >= Selected_Bet_Amount)
        {
            Txt_Stake_LIST[number].text = (int.Parse(Txt_Stake_LIST[number].text) + Selected_Bet_Amount).ToString();
            TxtTotalBalance.text = (float.Parse(TxtTotalBalance.text) - Selected_Bet_Amount).ToString();
            int total = 0;
            for (int i = 0; i < Txt_Stake_LIST.Count; i++)
            {
                total += int.Parse(Txt_Stake_LIST[i].text);
            }
            TxtPlayChips.text = total.ToString();
        }
    }

    public void CLICK_REPET()
    {
        HR_SoundManager.Inst.PlaySFX(0);
        SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_REPEAT_BET());
    }

    public void CLICK_CLEAR()
    {
        HR_SoundManager.Inst.PlaySFX(0);
        TxtPlayChips.text = "0";
        CLEAR_BOARD();
        Board_TEXT_DATA_SET();
    }
    void CLEAR_BOARD()
    {
        for (int i = 0; i < Txt_Stake_LIST.Count; i++)
        {
            Txt_Stake_LIST[i].text = "0";
        }
    }

    /// <summary>
    /// Sends every number with a stake as a number-to-amount map. With nothing on the board
    /// nothing is sent.
    /// </summary>
    public void BET_SEND()
    {
        HR_SoundManager.Inst.PlaySFX(0);
        JSONObject return_obj = new JSONObject();
        JSONObject inner_Data_obj = new JSONObject();
        JSONObject BetObj = new JSONObject();
        for (int i = 0; i < Txt_Stake_LIST.Count; i++)
        {
            if (Txt_Stake_LIST[i].text != "0")
            {
                BetObj.AddField(i.ToString(), int.Parse(Txt_Stake_LIST[i].text));
            }
        }
        // An empty JSONObject prints "null": no number had a stake.
        if (BetObj.ToString() != "null")
        {
            return_obj.AddField("en", "SINGLE_CHANCE_3D_PLACE_BET");
            return_obj.AddField("_id", GS.Inst._userData.Id);
            inner_Data_obj.AddField("card_details", BetObj);
            return_obj.AddField("data", inner_Data_obj);
            return_obj.AddField("AC", Toggle_AC.isOn);
            SocketHandler.Inst.SendData(return_obj);

            // With Print_V the board is cleared for another ticket; otherwise betting locks
            // until the next round.
            if (GS.Inst.Print_V)
            {
                CLEAR_BOARD();
            }
            else
            {
                BetPlaced = true;
                DISABLE_BUTTON_AFTER_10SEC(false);
            }
        }
    }
    #endregion

    #region button
    public void CLICK_CENCEL_BET()
    {
        HR_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_CANCEL_BET_BUTTON());
    }

    public void CLOSE_GAME()
    {
        HR_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_CLOSE_GAME());
    }
    #endregion
}
