using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The FunTarget scene from the start against the server stand-in (events SINGLE_CHANCE_3D_*).
public class FunTargetTests
{
    static Fun_Manager M => Fun_Manager.Inst;
    static readonly string Last = "[" + string.Join(",", Enumerable.Range(0, 10).Select(i => "'" + i + "|2|10:0" + i + "'")) + "]";

    static World Sit(double wait, double bet, double spin = 3, double result = 30)
    {
        World w = new World(wait, bet, spin, result);
        w.Sit("FunTarget");
        return w;
    }
    static string Msg(string en, string data) => "{'en':'SINGLE_CHANCE_3D_" + en + "','err':false,'msg':'','data':{" + data + "}}";
    static string Info(string state, int timer, string card) => Msg("GAME_INFO", "'game_state':'" + state + "','game_id':'G7','timer':" + timer + ",'win_card':'" + card
        + "','win':180,'total_wallet':820,'user_total_bet_amount':100,'next_deal_time':'10:05','last_win_cards':" + Last);
    static string Txt(string n) { GameObject g = GameObject.Find(n); return g.GetComponent<Text>()?.text ?? g.GetComponent<TMP_Text>().text; }
    static float Scale(string n) => GameObject.Find(n).transform.localScale.x;
    static bool Open(World w) => M.BTN_BET.interactable && M.BTN_CLEAR.interactable && M.BTN_CENCEL_BET.interactable && w.Find<Button>("Number_5").interactable;
    static bool Locked(World w) => !M.BTN_BET.interactable && !M.BTN_CLEAR.interactable && !M.BTN_CENCEL_BET.interactable && !w.Find<Button>("Number_5").interactable;
    // Angle of the slot a drawn number ends on: 1 at 0 degrees, then 36 degrees a number up to 9, 0 last.
    static float Slot(int n) => (n + 9) % 10 * 36;
    static bool AtSlot(int n) => System.Math.Abs(Fun_Spinner.Inst.Spin_Rect.eulerAngles.z - Slot(n)) < 0.1f;

    /// <summary>Stakes 10 on every number and sends the board: a ticket that always wins.</summary>
    static void BetOnEveryNumber(World w)
    {
        w.Do("press Chip_10");
        for (int i = 0; i < 10; i++)
            w.Do("press Number_" + i);
        w.Do("press BTN_BET");
    }

    [Fact]
    public void JoinsFromSnapshotInBettingSpinningAndResultStates()
    {
        using World w = Sit(0.2, 60);
        Assert.True(w.Until(() => M.GameID != "" && Open(w)));
        string game = M.GameID;
        w.Do("scene FunTarget");
        Assert.True(w.Until(() => M.TxtAdminText.text == "Place your bet"));
        Assert.True(Open(w) && M.GameID == game && int.Parse(Txt("Txt_Timer")) > 50);
        Assert.Equal("1000", M.TxtTotalBalance.text);
        Assert.NotEqual("", Txt("Txt_History_9"));
        w.Send(Info("start_spin", 9, "4|1"));
        Assert.True(w.Until(() => M.TxtAdminText.text == "Spin started") && Locked(w));
        Assert.True(w.Until(() => Txt("Txt_SpinValue") == "4"));
        w.Send(Info("winner_declare", 5, "7|2"));
        Assert.True(w.Until(() => M.TxtAdminText.text == "Winner declared"));
        Assert.Equal("7", Txt("Txt_SpinValue"));
        Assert.Equal("7 x2", Txt("Txt_WinnerNumber"));
        Assert.Equal(1, Scale("WinnerScreen"));
        Assert.Equal("180 100 1000 9 2 10:09", M.TxtWinChips.text + " " + M.TxtPlayChips.text + " " + M.TxtTotalBalance.text + " " + Txt("Txt_History_9"));
        Assert.Empty(w.Errors);
    }

    [Fact]
    public void RoundCountsDownAndLocksAtTenSecondsSendingTheBoard()
    {
        using World w = Sit(1.5, 13);
        Assert.True(w.Until(() => M.TxtAdminText.text == "Next round start in 1"));
        Assert.True(w.Until(() => M.TxtAdminText.text == "Place your chips"));
        Assert.True(w.Until(() => Open(w), 200));
        Assert.Equal("Timer Strarted 13", M.TxtAdminText.text + " " + Txt("Txt_Timer"));
        w.Do("press Chip_20", "press Number_2");
        Assert.True(w.Until(() => Txt("Txt_Timer") == "10"));
        Assert.True(Locked(w));
        AudioSource warn = HR_SoundManager.Inst.SFXAdio_spin;
        Assert.Equal("SFX4", warn.clip.name);
        warn.clip = null;
        Assert.True(w.Until(() => M.TxtAdminText.text == "Bet successfully placed"));
        Assert.True(w.Until(() => M.TxtTotalBalance.text == "980" && Txt("Txt_Timer") == "7"));
        Assert.Null(warn.clip);
        Assert.Empty(w.Errors);
    }

    [Fact]
    public void BetPrintsTicketAndCancelRefundsThroughTheWalletUpdate()
    {
        using World w = Sit(0.2, 60);
        Assert.True(w.Until(() => Open(w)));
        w.Do("press Chip_50", "press Number_3", "press Number_3", "press Number_7");
        Assert.Equal("100 150 850", Txt("Txt_Stake_3") + " " + M.TxtPlayChips.text + " " + M.TxtTotalBalance.text);
        string[] before = Directory.Exists(World.PrintOut) ? Directory.GetFiles(World.PrintOut) : new string[0];
        w.Do("press BTN_BET");
        Assert.True(w.Until(() => M.TxtAdminText.text == "Bet successfully placed" && Directory.GetFiles(World.PrintOut).Length > before.Length));
        string ticket = File.ReadAllText(Directory.GetFiles(World.PrintOut).Except(before).Single());
        Assert.Contains("  FUN TARGET LIVE\n\n  Game Name : FUN TARGET\n", ticket);
        Assert.Contains("Total Point : 150\n", ticket);
        Assert.Contains("\n  3           100             7           50\n", ticket);
        Assert.Equal("0", Txt("Txt_Stake_3"));
        w.Do("press BTN_CENCEL_BET");
        Assert.True(w.Until(() => M.TxtTotalBalance.text == "1000" && GameObject.Find("ROW_1") != null));
        Assert.Equal("Canceled", Txt("Txt_Status"));
        Assert.Empty(w.Errors);
    }

    [Fact]
    public void SpinTurnsWheelToDrawnSlotThenWinnerScreenShowsLastNumber()
    {
        using World w = Sit(0.2, 1, 3, 5);
        Assert.True(w.Until(() => M.TxtAdminText.text == "Spin started", 200));
        Assert.True(Fun_Spinner.Inst.FunBallAnim_Object.activeSelf && M.SpinDimondAnimator.enabled);
        Assert.True(w.Until(() => Txt("Txt_SpinValue") != ""));
        int n = int.Parse(M.Win_Number);
        Assert.Equal(n.ToString(), Txt("Txt_SpinValue"));
        Assert.False(Fun_Spinner.Inst.FunBallAnim_Object.activeSelf || M.SpinDimondAnimator.enabled);
        Assert.True(AtSlot(n));
        Assert.True(w.Until(() => M.TxtAdminText.text == "Winner declared", 200));
        Assert.StartsWith(n.ToString(), Txt("Txt_WinnerNumber"));
        Assert.Equal(1, Scale("WinnerScreen"));
        Assert.Equal(n.ToString(), M.TxtWinChips.text);
        Assert.Empty(w.Errors);
    }

    [Fact]
    public void WinThenInfoPanelClaimsReportsAllClaimsAndCloses()
    {
        using World w = Sit(0.2, 1, 0.5);
        Assert.True(w.Until(() => Open(w), 100));
        BetOnEveryNumber(w);
        Assert.True(w.Until(() => M.Take, 200));
        string won = M.TxtWinChips.text;
        Assert.Equal("YOU WON " + won, Txt("Txt_WinAmount"));
        w.Do("press BTN_INFO");
        Assert.True(w.Until(() => GameObject.Find("ROW_1") != null && Txt("Txt_Status") == "Not claim"));
        Assert.Equal(1, Scale("Fun_GameInfo"));
        w.Do("press BTN_INFO_CLAIM");
        Assert.True(w.Until(() => GameObject.Find("ROW_1") != null && Txt("Txt_Status") == "Claim" && M.TxtTotalBalance.text == (900 + int.Parse(won)).ToString()));
        Assert.Equal("WIN : ₹ 0 0 False", M.TxtWinChips.text + " " + M.TxtPlayChips.text + " " + M.Take);
        w.Do("press BTN_INFO_REPORT");
        Assert.True(w.Until(() => GameObject.Find("TxtClaim") != null));
        Assert.Equal("100 " + won + " " + won + " 0", Txt("TxtPlay") + " " + Txt("TxtWin") + " " + Txt("TxtClaim") + " " + Txt("TxtUnClaim"));
        w.Do("press BTN_INFO_ALL_CLAIM");
        Assert.True(w.Until(() => GameObject.Find("Txt_MSG_Message") != null && Txt("Txt_MSG_Message") == "No winning ticket to claim"));
        w.Do("press BTN_INFO_CLOSE");
        Assert.True(w.Until(() => Scale("Fun_GameInfo") == 0 && GameObject.Find("ROW_1") == null));
        w.Do("press BTN_CLOSE");
        Assert.True(w.Until(() => SceneManager.GetActiveScene().name == "Home"));
        Assert.Empty(w.Errors);
    }

    [Fact]
    public void AutoClaimToggleAndRepeatReachTheServer()
    {
        using World w = Sit(0.2, 2, 0.5, 1);
        w.Do("press BTN_REPET");
        Assert.True(w.Until(() => GameObject.Find("Txt_MSG_Title") != null && Txt("Txt_MSG_Title") == "REPEAT BET ERROR"));
        Assert.Equal("No previous bet to repeat", Txt("Txt_MSG_Message"));
        w.Do("press BTN_MSG_OK", "toggle Toggle_AC");
        Assert.True(w.Until(() => Open(w), 100));
        BetOnEveryNumber(w);
        // Auto claim has paid the win, so no ticket waits to be taken.
        Assert.True(w.Until(() => M.TotalWin_Chips > 0, 200));
        Assert.False(M.Take);
        double won = M.TotalWin_Chips;
        Assert.True(w.Until(() => M.TxtTotalBalance.text == (900 + won).ToString()));
        // The next round: repeat charges the same board again; its ticket carries no AC of its own,
        // so only the toggle's request to the server pays its win without a claim.
        Assert.True(w.Until(() => Open(w), 100));
        w.Do("press BTN_REPET");
        Assert.True(w.Until(() => M.TxtTotalBalance.text == (800 + won).ToString()));
        Assert.True(w.Until(() => double.Parse(M.TxtTotalBalance.text) > 800 + won, 100));
        Assert.Empty(w.Errors);
    }

    [Fact]
    public void RulesSlotPerNumberLockFromTenAndStakeWithinBalance()
    {
        using World w = Sit(60, 20);
        for (int n = 0; n < 10; n++)
        {
            Fun_Spinner.Inst.AutomaticStartSpinner(0, n);
            Assert.True(w.Until(() => AtSlot(n)), "slot of " + n);
        }
        w.Send(Msg("GAME_TIMER_START", "'game_id':'G9','timer':12"));
        Assert.True(w.Until(() => Open(w)));
        w.Do("press Chip_500", "press Number_1", "press Number_1", "press Number_1", "press Chip_10", "press Number_2");
        Assert.Equal("1000 0 0", Txt("Txt_Stake_1") + " " + Txt("Txt_Stake_2") + " " + M.TxtTotalBalance.text);
        Assert.True(w.Until(() => Txt("Txt_Timer") == "11"));
        Assert.True(Open(w));
        Assert.True(w.Until(() => Txt("Txt_Timer") == "9"));
        Assert.True(Locked(w));
        // The board went by itself at ten seconds; this round is the test's own, so the server refuses it.
        Assert.True(w.Until(() => GameObject.Find("Txt_MSG_Title") != null && Txt("Txt_MSG_Title") == "PLACE BET ERROR"));
        Assert.Equal("0", Txt("Txt_Stake_1"));
        w.Send(Info("game_timer_start", 10, "4|1"));
        Assert.True(w.Until(() => M.GameID == "G7") && Locked(w) && M.TxtAdminText.text == "Timer Strarted");
    }
}
