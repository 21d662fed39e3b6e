using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What every one of the ten other tables does with its round, as HR_Manager does on the horse
/// table: joins from the server's snapshot, counts down the round message and the betting time,
/// shows the spin result and the winner, redraws the board and sends the bets marked on it. Each
/// table's manager holds its own Inst and what differs: its requests and its extras.
/// </summary>
public abstract class Table_Manager : MonoBehaviour
{
#pragma warning disable 0649
    [SerializeField] public TextMeshProUGUI TxtGameID;
    [SerializeField] public TextMeshProUGUI TxtTotalBalance;
    [SerializeField] public TextMeshProUGUI TxtWinChips;
    [SerializeField] public TextMeshProUGUI TxtPlayChips;
    [SerializeField] public TextMeshProUGUI Txt_DROW_TIME;
    [SerializeField] public TextMeshProUGUI Txt_UserName;
    [SerializeField] public TextMeshProUGUI TxtTimer;
    [SerializeField] public TextMeshProUGUI TxtResult;
    public Text TxtAdminText;
    [SerializeField] private Table_History History;

    [Header("Winner screen")]
    [SerializeField] private GameObject WinnerScreen;
    [SerializeField] private TextMeshProUGUI Txt_WinnerCard, Txt_WinAmount;

    [Header("Board")]
    [SerializeField] private Toggle Toggle_AC;
#pragma warning restore 0649
    public int Selected_Bet_Amount = 10;
    // The bet keys marked on the board; BET_SEND stakes the chip on each.
    public List<string> Marked_Keys = new List<string>();
    public string GameID = "";
    // win_card is "card|x": the card (number, name or card key) and its multiplier.
    public string Win_Card = "";
    public string Win_X = "";
    // True while a win waits to be taken: WIN sets it, a loss or a claim reply gives it anew.
    public bool Take = false;
    public bool BetPlaced = false;
    public double TotalWin_Chips = 0;
    public double TotalPlay_Chips = 0;
    internal int GameMainTimer = 0;
    internal int RoundStartTimer = 0;
    private string AdminMessage = "";

    protected abstract JSONObject GAME_INFO_DATA();
    protected abstract JSONObject CLOSE_GAME_DATA();
    protected abstract JSONObject PLACE_BET_DATA(int betValue, string PlacedAllCardName);
    protected abstract JSONObject AUTO_ON_OFF_DATA(bool ac);
    // DoubleChance has no repeat, and no BTN_REPET on its board.
    protected virtual JSONObject REPEAT_BET_DATA() { return null; }
    // Spin To Win and Sorat claim a scanned ticket through Spintowin_ScanTicket.
    internal virtual JSONObject CLAIM_TICKET_DATA(string ticketID) { return null; }

    protected void Start()
    {
        SocketHandler.Inst.SendData(GAME_INFO_DATA());
    }

    internal static string GET(JSONObject data, string key)
    {
        return data.GetField(key).ToString().Trim(Casino_Config.Inst.trim_char_arry);
    }

    #region GAME STATE
    /// <summary>
    /// Rebuilds the table for a round that is already running, from the server's snapshot.
    /// </summary>
    public void JOIN_OLD_GAME(JSONObject data)
    {
        PreeLoader.Inst.Stop_Loader();
        string current_game_state = GET(data, "game_state");
        GameID = GET(data, "game_id");
        TotalWin_Chips = double.Parse(GET(data, "win"));
        // As on the horse table: the shown balance adds this round's win to the wallet.
        GS.Inst._userData.TotalChips = double.Parse(GET(data, "total_wallet")) + TotalWin_Chips;
        TotalPlay_Chips = double.Parse(GET(data, "user_total_bet_amount"));
        BetPlaced = TotalPlay_Chips > 0;
        TxtWinChips.text = TotalWin_Chips.ToString();
        TxtPlayChips.text = TotalPlay_Chips.ToString();
        Txt_DROW_TIME.text = "Draw Time :" + GET(data, "next_deal_time");
        GameMainTimer = int.Parse(GET(data, "timer"));

        History.SET_HISTO(data);
        Board_TEXT_DATA_SET();
        switch (current_game_state)
        {
            case "game_timer_start":
                TxtAdminText.text = "Place your bet";
                MAIN_TIMER(GameMainTimer);
                break;
            case "start_spin":
                START_SPIN(data);
                break;
            case "winner_declare":
                START_SPIN(data);
                WINNING_SCREEN(data);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Fills the header from current fields: game id, the user's chips and name. Win and play are
    /// written where they change.
    /// </summary>
    public void Board_TEXT_DATA_SET()
    {
        TxtGameID.text = "GAME ID : " + GameID;
        TxtTotalBalance.text = GS.Inst._userData.TotalChips.ToString();
        Txt_UserName.text = "Name :  " + GS.Inst._userData.Name;
    }
    #endregion

    #region TIMER Function
    public void START_NEW_ROUND(JSONObject data)
    {
        CancelInvoke("start_roundtimer");
        CLOSE_WINNER_SCREEN();
        RoundStartTimer = int.Parse(GET(data, "time"));
        AdminMessage = GET(data, "msg");
        TxtAdminText.text = AdminMessage + " in " + RoundStartTimer;
        InvokeRepeating("start_roundtimer", 1, 1);
    }
    void start_roundtimer()
    {
        RoundStartTimer--;
        TxtAdminText.text = AdminMessage + " in " + RoundStartTimer;
        if (RoundStartTimer <= 0)
        {
            CancelInvoke("start_roundtimer");
            TxtAdminText.text = "Place your chips";
        }
    }

    /// <summary>
    /// The receiver has just written the admin text, so only the round countdown is stopped.
    /// </summary>
    public void START_MAIN_TIMER(JSONObject data)
    {
        CancelInvoke("start_roundtimer");
        CLOSE_WINNER_SCREEN();
        GameID = GET(data, "game_id");
        TxtGameID.text = "GAME ID : " + GameID;
        BetPlaced = false;
        TotalPlay_Chips = 0;
        Marked_Keys.Clear();
        TxtPlayChips.text = "0";
        MAIN_TIMER(int.Parse(GET(data, "timer")));
    }
    void MAIN_TIMER(int timer)
    {
        GameMainTimer = timer;
        TxtTimer.text = GameMainTimer.ToString();
        CancelInvoke("Main_Timer_Count");
        InvokeRepeating("Main_Timer_Count", 1, 1);
    }
    void Main_Timer_Count()
    {
        GameMainTimer--;
        TxtTimer.text = GameMainTimer.ToString();
        if (GameMainTimer <= 0)
        {
            CancelInvoke("Main_Timer_Count");
        }
    }
    #endregion

    #region SPIN AND RESULT
    public void START_SPIN(JSONObject data)
    {
        CancelInvoke("Main_Timer_Count");
        TxtTimer.text = "0";
        TxtAdminText.text = "Spin started";
        SET_WIN_CARD(data);
        SHOW_SPINED_VALUE();
    }
    protected virtual void SET_WIN_CARD(JSONObject data)
    {
        string[] winCard = GET(data, "win_card").Split('|');
        Win_Card = winCard[0];
        Win_X = winCard[1];
    }

    /// <summary>
    /// Shows the last spun card; the roulettes also move their ball, UndeBahar its centre card.
    /// </summary>
    public virtual void SHOW_SPINED_VALUE()
    {
        TxtResult.text = RESULT_NAME();
    }

    /// <summary>
    /// The card with its multiplier; a multiplier of 1 is not shown.
    /// </summary>
    protected virtual string RESULT_NAME()
    {
        return Win_X == "1" ? Win_Card : Win_Card + " x" + Win_X;
    }

    public void WINNING_SCREEN(JSONObject data)
    {
        TxtAdminText.text = "Winner declared";
        SET_WIN_CARD(data);
        TxtResult.text = Txt_WinnerCard.text = RESULT_NAME();
        Txt_WinAmount.text = "";
        Txt_DROW_TIME.text = "Draw Time :" + GET(data, "next_deal_time");
        History.SET_HISTO(data);
        WinnerScreen.transform.localScale = Vector3.one;
    }
    public void CLOSE_WINNER_SCREEN()
    {
        WinnerScreen.transform.localScale = Vector3.zero;
    }

    public void CONGO_WINNING(JSONObject data)
    {
        Take = bool.Parse(GET(data, "take"));
        TotalWin_Chips = double.Parse(GET(data, "total_win_amount"));
        TxtWinChips.text = TotalWin_Chips.ToString();
        Txt_WinAmount.text = "YOU WON " + GET(data, "win_amount");
    }
    #endregion

    #region Chips and bet Button
    /// <summary>
    /// As on the horse table: the toggle's current state is what gets sent.
    /// </summary>
    public void AC(bool ac)
    {
        SocketHandler.Inst.SendData(AUTO_ON_OFF_DATA(Toggle_AC.isOn));
    }
    public void SELECT_CHIP(int value)
    {
        Selected_Bet_Amount = value;
        SHOW_STAKE();
    }

    /// <summary>
    /// Marks a bet key; the play field shows the stake about to be sent.
    /// </summary>
    public void MARK_KEY(string key)
    {
        if (!Marked_Keys.Contains(key))
        {
            Marked_Keys.Add(key);
        }
        SHOW_STAKE();
    }
    void SHOW_STAKE()
    {
        if (Marked_Keys.Count > 0)
        {
            TxtPlayChips.text = (Selected_Bet_Amount * Marked_Keys.Count).ToString();
        }
    }

    public void CLICK_CLEAR()
    {
        Marked_Keys.Clear();
        TxtPlayChips.text = "0";
    }

    /// <summary>
    /// Sends the chip on every marked key, the keys joined by commas, then unmarks them. With
    /// nothing marked nothing is sent.
    /// </summary>
    public void BET_SEND()
    {
        if (Marked_Keys.Count == 0)
        {
            return;
        }
        SocketHandler.Inst.SendData(PLACE_BET_DATA(Selected_Bet_Amount, string.Join(",", Marked_Keys)));
        Marked_Keys.Clear();
    }

    public void CLICK_REPET()
    {
        SocketHandler.Inst.SendData(REPEAT_BET_DATA());
    }
    #endregion

    #region button
    public void CLOSE_GAME()
    {
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(CLOSE_GAME_DATA());
    }
    #endregion
}
