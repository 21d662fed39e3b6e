/*
 * Runs every table scene through its server conversation. This covers a full round from join to
 * win, bets refused and accepted, the info, report, history, cancel and claim replies, the
 * winner-declare ball rule, and how a hidden panel treats history. T pairs each scene with the
 * prefix its replies use and a key list covering every outcome. Bet presses the board the way a
 * user would, Txt reads labels, and Msg builds a successful server reply around a data body.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The ten other tables, each run in its scene from the start against the server stand-in.</summary>
public class TablesTests
{
    /// <summary>
    /// Nums(3) yields 0,1,2.
    /// </summary>
    static string Nums(int n) => string.Join(",", Enumerable.Range(0, n));
    /// <summary>
    /// Each of c, f, k and l is joined with 11 up to hi, so Cards(13) gives 12 keys such as c-11
    /// and l-13, and Cards(14) gives 16.
    /// </summary>
    static string Cards(int hi) => string.Join(",", from s in "cfkl" from i in Enumerable.Range(11, hi - 10) select s + "-" + i);

    // scene -> (prefix of the info panel's replies, a bet on every outcome)
    static readonly Dictionary<string, (string P, string All)> T = new Dictionary<string, (string, string)>
    {
        // Roulate_00 adds 00 to 0 through 36, giving 38 keys; UndeBahar has only A and B.
        ["16LuckyCards"] = ("LUCKY_CARD_16_", Cards(14)),
        ["12LuckyCards"] = ("LUCKY_CARD_12_", Cards(13)),
        ["DoubleChance"] = ("TRIPLE_", Nums(10)),
        ["Roulate_00"] = ("ROULETTE_", Nums(37) + ",00"),
        ["Roulate_0"] = ("ROULETTE_ZERO_", Nums(37)),
        ["Roulate_Mini"] = ("ROULETTE_ZERO_3D_", Nums(37)),
        ["European_Roullate"] = ("ROULETTE_EUROPEAN_", Nums(37)),
        ["SpinToWin"] = ("SINGLE_CHANCE_", Nums(10)),
        ["Sorat"] = ("LUCKY_SORAT_", "Amrela,Ball,Sun,Lamp,Cow,WatterDoll,Kite,Gariyo,Rose,Butterfly,Egle,Rebit"),
        ["UndeBahar"] = ("ANDAR_BAHAR_", "A,B"),
    };

    /// <summary>Bets 10 on each key through the table's board: the chip, the keys, BTN_BET.</summary>
    static void Bet(World w, string keys)
    {
        // The chip is chosen before any key so every pressed key carries 10; each key is pressed
        // once, since a key that is already marked does not count twice.
        w.Do("press Chip_10");
        foreach (string key in keys.Split(','))
            w.Do("press " + key);
        w.Do("press BTN_BET");
    }

    /// <summary>
    /// M may be null while a scene loads, which the rejoin wait allows for; Info indexes directly
    /// and expects the panel to exist.
    /// </summary>
    static Table_Manager M => Object.FindObjectsOfType<Table_Manager>().FirstOrDefault();
    static Table_GameInfo Info => Object.FindObjectsOfType<Table_GameInfo>()[0];
    static float Scale(string name) => GameObject.Find(name).transform.localScale.x;
    static string Txt(string name)
    {
        GameObject g = GameObject.Find(name);
        // Unlike SharedTests.T, a missing object gives null, which is how the tests tell that no
        // message box is showing.
        return g == null ? null : g.GetComponent<Text>() != null ? g.GetComponent<Text>().text : g.GetComponent<TextMeshProUGUI>().text;
    }
    /// <summary>
    /// Every reply built here is a success: err is always false.
    /// </summary>
    static string Msg(string en, string data) => "{'en':'" + en + "','err':false,'msg':'','data':{" + data + "}}";

    [Theory]
    [InlineData("16LuckyCards")]
    [InlineData("12LuckyCards")]
    [InlineData("DoubleChance")]
    [InlineData("Roulate_00")]
    [InlineData("Roulate_0")]
    [InlineData("Roulate_Mini")]
    [InlineData("European_Roullate")]
    [InlineData("SpinToWin")]
    [InlineData("Sorat")]
    [InlineData("UndeBahar")]
    public void RoundRunsFromJoinToWin(string scene)
    {
        using World w = new World(1, 2, 0.3, 5);
        w.Sit(scene);
        Table_Manager m = M;
        // An idle table's snapshot: its last result, the history and the board.
        Assert.True(m.TxtResult.text != "" && Txt("Txt_WinnerCard") == m.TxtResult.text && Txt("Txt_History_10") != "");
        Assert.Equal("1000", m.TxtTotalBalance.text);
        Assert.StartsWith("Draw Time :", m.Txt_DROW_TIME.text);
        // WinnerScreen is hidden by scaling it to 0 and shown at 1, so Scale reads whether it is
        // visible.
        Assert.True(w.Until(() => m.TxtAdminText.text == "Place your chips" && Scale("WinnerScreen") == 0));
        Assert.True(w.Until(() => m.TxtAdminText.text == "Timer Strarted" && m.TxtTimer.text == "2", 60));
        // Betting on every key covers every outcome, so the later win assertions can hold; for
        // Roulate_00 the 38 keys stake 380 and the balance must fall to 620.
        Bet(w, T[scene].All);
        int staked = 10 * T[scene].All.Split(',').Length;
        string balance = (1000 - staked).ToString();
        Assert.True(w.Until(() => m.TxtAdminText.text == "Bet successfully placed" && m.TxtTotalBalance.text == balance));
        // The scene is reopened only after the timer has moved on from 2.
        Assert.True(w.Until(() => m.TxtTimer.text != "2"));
        // Rejoin in the betting time: the snapshot's game_timer_start with this round's bet.
        string id = m.GameID;
        w.Do("scene " + scene);
        // Reloading creates a new Table_Manager, so the wait requires M to differ from the old one
        // before reading its text.
        Assert.True(w.Until(() => M != null && M != m && M.TxtAdminText.text == "Place your bet"));
        m = M;
        // The rejoined board must restore the game id, this round's stake and the reduced balance.
        Assert.True(m.TxtGameID.text == "GAME ID : " + id && m.TxtPlayChips.text == staked.ToString() && m.TxtTotalBalance.text == balance);
        Assert.True(w.Until(() => m.TxtAdminText.text == "Spin started", 60));
        Assert.True(m.Win_Card != "" && m.TxtResult.text.StartsWith(m.Win_Card));
        Assert.True(w.Until(() => m.Take && Scale("WinnerScreen") == 1, 60));
        Assert.Equal(m.TxtResult.text, Txt("Txt_WinnerCard"));
        // The round ends with the ball on the drawn number.
        Table_Result_Spinner s = Object.FindObjectsOfType<Table_Result_Spinner>().FirstOrDefault();
        // Only spinner tables have a Table_Result_Spinner; on the others the ball check is
        // skipped.
        if (s != null) Assert.Equal(s.Wheel.Find(m.Win_Card).localPosition, s.Ball.localPosition);
        Assert.True(m.TotalWin_Chips > 0 && m.TxtWinChips.text == m.TotalWin_Chips.ToString());
        Assert.Equal("YOU WON " + m.TotalWin_Chips, Txt("Txt_WinAmount"));
        Assert.Empty(w.Errors);
    }

    [Theory]
    [InlineData("16LuckyCards", "k-13", "KS")]
    [InlineData("12LuckyCards", "k-13", "♠\uFE0FK")]
    [InlineData("DoubleChance", "7", "7")]
    [InlineData("Roulate_00", "Red_Chokadi", "RD")]
    [InlineData("Roulate_0", "7", "7")]
    [InlineData("Roulate_Mini", "Black_Chokadi", "BD")]
    [InlineData("European_Roullate", "2To1_ThirdRow", "2T1_TR")]
    [InlineData("SpinToWin", "7", "7")]
    [InlineData("Sorat", "Kite", "7 KITE")]
    [InlineData("UndeBahar", "A", null)]
    public void ServerRepliesReachTheTable(string scene, string key, string label)
    {
        using World w = new World(0.5, 30);
        w.Sit(scene);
        Table_Manager m = M;
        Table_GameInfo info = Info;
        string p = T[scene].P;
        // Before the betting time the server refuses the bet.
        Bet(w, key);
        Assert.True(w.Until(() => Txt("Txt_MSG_Title") == "PLACE BET ERROR"));
        w.Do("press BTN_MSG_OK");
        Assert.True(w.Until(() => m.TxtAdminText.text == "Timer Strarted"));
        Bet(w, key);
        // The wait also requires PrintFiles to be no longer scheduled, so the ticket text is read
        // only after that.
        Assert.True(w.Until(() => m.TxtAdminText.text == "Bet successfully placed" && !PrintingManager.Instance.IsInvoking("PrintFiles")));
        w.Do("press BTN_INFO");
        Assert.True(w.Until(() => Txt("ROW_1/Txt_Played") == "10" && info.SelectedRow_DATA_ID != ""));
        string ticket = Txt("ROW_1/TxtTick_ID");
        // UndeBahar has a null label, so its ticket text is not checked.
        if (label != null)
        {
            // What the printer was given (a failed print is a logged error).
            string printed = PrintingManager.Instance.TicketText.text;
            Assert.Contains("Ticket Id : " + ticket + "\n", printed);
            Assert.Matches("\n  " + Regex.Escape(label) + " +10", printed);
            Assert.Matches("\n  Draw Time : \\d\\d:\\d\\d\n", printed);
        }
        w.Do("press BTN_REPORT");
        Assert.True(w.Until(() => Txt("ROW_1/TxtName") == "retailer1" && Txt("ROW_1/TxtPlay") == "10"));
        w.Do("press BTN_HISTORY");
        Assert.True(w.Until(() => Txt("ROW_1/Txt_Status") == ""));
        w.Do("press BTN_CANCEL");
        // Cancelling the ticket refunds its 10, bringing the balance back to 1000.
        Assert.True(w.Until(() => Txt("ROW_1/Txt_Status") == "Canceled" && m.TxtTotalBalance.text == "1000" && GameObject.Find("Loader_Panel") == null));
        w.Do("press BTN_ALL_CLAIM");
        Assert.True(w.Until(() => Txt("Txt_MSG_Message") == "No winning ticket to claim" && GameObject.Find("Loader_Panel") == null));
        w.Do("press BTN_MSG_OK");
        Table_Result_Spinner s = Object.FindObjectsOfType<Table_Result_Spinner>().FirstOrDefault();
        // Parking the ball at the origin lets the later check see a move caused by the claim
        // replies.
        if (s != null) s.Ball.localPosition = Vector3.zero;
        // Ten history entries: index 4 is k-13|A|10:04 and the rest are 9|1|10:0i, so the last
        // reads 9|1|10:09.
        string last = string.Join(",", Enumerable.Range(0, 10).Select(i => i == 4 ? "'k-13|A|10:04'" : "'9|1|10:0" + i + "'"));
        foreach (string op in new[] { "CLAIM", "ALL_CLAIM" })
        {
            // Each claim reply reloads the history into the panel.
            w.Do("press BTN_INFO_CLOSE");
            Assert.True(w.Until(() => info.transform.localScale.x == 0 && GameObject.Find("ROW_1") == null));
            w.Send(Msg(p + op, "'ticket_id':'" + ticket + "','win_amount':0,'total_win_amount':0,'win':0,'total_bet':10,'take':false,'last_win_cards':[" + last + "]"));
            Assert.True(w.Until(() => info.transform.localScale.x == 1 && Txt("ROW_1/TxtTick_ID") == ticket));
        }
        // The tenth history label shows the last entry with its bars turned into spaces;
        // 12LuckyCards is left out of this check.
        if (scene != "12LuckyCards") Assert.Equal("9 1 10:09", Txt("Txt_History_10"));
        // The ball must stand on slot 9 after the claim replies.
        if (s != null) Assert.Equal(s.Wheel.Find("9").localPosition, s.Ball.localPosition);
        // Only a UB_Manager board has a center card image, and it is expected to show k-13, the
        // only card name in the history.
        if (m is UB_Manager ub) Assert.Equal("k-13", ub.Center_WinCardImage.sprite.name);
        w.Do("press BTN_CLOSE");
        Assert.True(w.Until(() => SceneManager.GetActiveScene().name == "Home"));
        Assert.Empty(w.Errors);
    }

    [Fact]
    public void BoardSendsTheChipOnTheMarkedKeysOnly()
    {
        using World w = new World(5, 30);
        w.Sit("Roulate_00");
        Table_Manager m = M;
        // The play field shows the stake about to be sent; a key is marked once.
        w.Do("press Chip_50", "press 7", "press Red_Chokadi", "press 7");
        Assert.Equal("100", m.TxtPlayChips.text);
        w.Do("press Chip_20");
        Assert.Equal("40", m.TxtPlayChips.text);
        // Unmarked, nothing goes: before the betting time the server would refuse whatever came.
        w.Do("press BTN_CLEAR", "press BTN_BET");
        Assert.Equal("0", m.TxtPlayChips.text);
        // No message box may appear during the wait, showing that clearing the marks left nothing
        // to send.
        Assert.False(w.Until(() => Txt("Txt_MSG_Title") != null, 1));
        w.Do("press 00", "press BTN_BET");
        // Once 00 is marked the bet goes out and is refused, and the refusal still leaves no key
        // marked.
        Assert.True(w.Until(() => Txt("Txt_MSG_Title") == "PLACE BET ERROR" && Txt("Txt_MSG_Message") == "Betting time is over"));
        Assert.Empty(m.Marked_Keys);
        Assert.Empty(w.Errors);
    }

    [Fact]
    public void SoratScanClaimsAWonTicketRepeatChargesAgainAndAutoClaimPays()
    {
        using World w = new World(0.5, 3, 0.3, 1);
        w.Sit("Sorat");
        Table_Manager m = M;
        Assert.True(w.Until(() => m.TxtAdminText.text == "Timer Strarted", 60));
        Bet(w, T["Sorat"].All);
        // Twelve keys at 10 cost 120, taking 1000 to 880.
        Assert.True(w.Until(() => m.TxtAdminText.text == "Bet successfully placed" && m.TxtTotalBalance.text == "880"));
        string id = Regex.Match(PrintingManager.Instance.TicketText.text, @"Ticket Id : (\w+)").Groups[1].Value;
        Assert.True(w.Until(() => m.Take, 60));
        double won = m.TotalWin_Chips;
        string game = m.GameID;
        // A ten-letter id the server does not know must be refused before the real one is scanned.
        w.Do("type Input_Claim_Ticket ABCDEFGHIJ");
        Assert.True(w.Until(() => Txt("Txt_MSG_Title") == "TICKET CLAIM ERROR" && Txt("Txt_MSG_Message") == "Ticket not found"));
        w.Do("press BTN_MSG_OK", "type Input_Claim_Ticket " + id);
        // Claiming the real ticket adds the round's whole win to 880.
        Assert.True(w.Until(() => m.TxtTotalBalance.text == (880 + won).ToString()));
        // The next round: the repeat's ticket carries no auto claim of its own, so only the
        // toggle's request pays its win without a claim.
        Assert.True(w.Until(() => m.GameID != game, 60));
        w.Do("toggle Toggle_AC", "press BTN_REPET");
        // The repeat stakes the same 120 again: 880 + won - 120 = 760 + won.
        Assert.True(w.Until(() => m.TxtTotalBalance.text == (760 + won).ToString()));
        // A later rise above that shows the auto-claim toggle paying a win without a scan.
        Assert.True(w.Until(() => double.Parse(m.TxtTotalBalance.text) > 760 + won, 200));
        Assert.Empty(w.Errors);
    }

    [Theory]
    [InlineData("Roulate_00", "ROULETTE_", "LOSE")]
    public void WinnerDeclareTakesTheBallBackUnlessTake(string scene, string p, string lose)
    {
        using World w = new World(0.5, 30);
        w.Sit(scene);
        Table_Manager m = M;
        Assert.True(w.Until(() => m.TxtAdminText.text == "Timer Strarted"));
        Table_Result_Spinner s = Object.FindObjectsOfType<Table_Result_Spinner>()[0];
        Vector3 slot = s.Wheel.Find("17").localPosition;
        // START_SPIN with win card 17|1 must carry the ball to slot 17.
        w.Send(Msg(p + "START_SPIN", "'timer':1,'game_id':'g','win_card':'17|1'"));
        Assert.True(w.Until(() => s.Ball.localPosition == slot));
        string declare = Msg(p + "WINNER_DECLARE", "'game_id':'g','win_card':'17|1','next_deal_time':'10:00','last_win_cards':[" + string.Join(",", Enumerable.Repeat("'3|1|10:00'", 10)) + "]");
        // Three passes: with no result yet Take stays false, after WIN it is true, and after LOSE
        // it is false again.
        foreach ((string ev, bool take) in new[] { ("", false), ("WIN", true), (lose, false) })
        {
            if (ev != "") w.Send(Msg(p + ev, "'win_amount':10,'total_win_amount':10,'take':" + (take ? "true" : "false")));
            Assert.True(w.Until(() => m.Take == take));
            // The wheel has carried the ball on; the declare puts it back on the stored number unless a win waits.
            s.Ball.localPosition = Vector3.zero;
            // Clearing the admin text lets the wait see this particular declare being handled.
            m.TxtAdminText.text = "";
            w.Send(declare);
            Assert.True(w.Until(() => m.TxtAdminText.text == "Winner declared"));
            Assert.Equal(take ? Vector3.zero : slot, s.Ball.localPosition);
        }
        Assert.Empty(w.Errors);
    }

    [Fact]
    public void ClaimedWinStaysZeroAfterWalletUpdate()
    {
        using World w = new World(0.5, 30);
        w.Sit("16LuckyCards");
        Table_Manager m = M;
        w.Send(Msg("LUCKY_CARD_WIN", "'win_amount':150,'total_win_amount':150,'take':true"));
        Assert.True(w.Until(() => m.TxtWinChips.text == "150"));
        // The claim comes before the wallet update, whose game_winning 0 must leave the win field
        // at zero instead of 150.
        w.Send(Msg("LUCKY_CARD_16_CLAIM", "'last_win_cards':[" + string.Join(",", Enumerable.Repeat("'c-11|1|10:00'", 10)) + "]"));
        w.Send(Msg("UPDATED_WALLET", "'chips':1150,'game_winning':0"));
        Assert.True(w.Until(() => m.TxtTotalBalance.text == "1150"));
        // The zero is shown with the WIN : ₹ prefix, while the earlier amount was checked as a
        // bare 150.
        Assert.Equal("WIN : ₹ 0", m.TxtWinChips.text);
        Assert.Empty(w.Errors);
    }

    [Fact]
    public void UndeBaharSkipsTheWinnerScreenWhileTake()
    {
        using World w = new World(0.5, 30);
        w.Sit("UndeBahar");
        UB_Manager m = UB_Manager.Inst;
        Assert.True(w.Until(() => m.TxtAdminText.text == "Timer Strarted" && Scale("WinnerScreen") == 0));
        string declare = Msg("ANDAR_BAHAR_WINNER_DECLARE", "'game_id':'g','win_card':'A|1','center_card':'k-13','next_deal_time':'10:00','last_win_cards':[" + string.Join(",", Enumerable.Repeat("'k-13|A|10:00'", 10)) + "]");
        // With Take set by the win, the following declare must neither show the winner screen nor
        // change the admin text.
        w.Send(Msg("ANDAR_BAHAR_WIN", "'win_amount':20,'total_win_amount':20,'take':true"));
        w.Send(declare);
        // The loss after it arrives in order, so the declare has been handled by then.
        w.Send(Msg("ANDAR_BAHAR_LOSS", "'win_amount':0,'total_win_amount':0,'take':false"));
        Assert.True(w.Until(() => !m.Take));
        Assert.Equal(0f, Scale("WinnerScreen"));
        Assert.Equal("Timer Strarted", m.TxtAdminText.text);
        // Once the loss has cleared Take, the same declare shows the winner screen.
        w.Send(declare);
        Assert.True(w.Until(() => Scale("WinnerScreen") == 1 && m.TxtAdminText.text == "Winner declared"));
        Assert.Empty(w.Errors);
    }

    [Theory]
    [InlineData("Roulate_00")]
    [InlineData("Roulate_0")]
    [InlineData("Roulate_Mini")]
    [InlineData("European_Roullate")]
    [InlineData("UndeBahar")]
    public void HiddenPanelIgnoresHistory(string scene)
    {
        using World w = new World(5, 30);
        w.Sit(scene);
        // One history row for ticket AB12CD34EF, built with the scene's own reply prefix.
        string rows = Msg(T[scene].P + "GAME_HISTORY", "'game_lists':[{'ticket_id':'AB12CD34EF','game_id':'g','total_bet_amount':10,'total_win_amount':0,'status':0,"
            + "'result_card':'','draw_time':'10:00','createdAt':'','_id':'x1','card_details':{'7':10}}]");
        // Showing the loader first makes its removal observable as the sign that the reply was
        // handled.
        PreeLoader.Inst.Show();
        w.Send(rows);
        // Hidden: only the busy overlay is stopped.
        Assert.True(w.Until(() => GameObject.Find("Loader_Panel") == null));
        Assert.Null(GameObject.Find("ROW_1"));
        // The panel is opened, and the loader must clear again before the same rows are sent.
        w.Do("press BTN_INFO");
        Assert.True(w.Until(() => GameObject.Find("Loader_Panel") == null));
        w.Send(rows);
        Assert.True(w.Until(() => Txt("ROW_1/TxtTick_ID") == "AB12CD34EF"));
        Assert.Empty(w.Errors);
    }

    [Fact]
    public void SpinToWinWinFocusesTheScanAndAScannedTicketIsClaimed()
    {
        using World w = new World(0.5, 1.2, 0.3, 5);
        w.Sit("SpinToWin");
        Table_Manager m = M;
        Assert.True(w.Until(() => m.TxtAdminText.text == "Timer Strarted", 60));
        // Ten keys at 10 stake 100, so the balance before the claim is 900.
        Bet(w, Nums(10));
        Assert.True(w.Until(() => m.Take, 60));
        TMP_InputField scan = w.Find<TMP_InputField>("Input_Claim_Ticket");
        // A win moves focus into the scan field so a scanner can type straight into it.
        Assert.True(scan.isFocused);
        // The printed ticket's id, as the scanner reads it.
        string id = Regex.Match(PrintingManager.Instance.TicketText.text, @"Ticket Id : (\w+)").Groups[1].Value;
        w.Do("type Input_Claim_Ticket " + id);
        // The claim pays the win into the wallet.
        Assert.True(w.Until(() => m.TxtTotalBalance.text == (900 + m.TotalWin_Chips).ToString()));
        // The scan field is emptied after the claim.
        Assert.Equal("", scan.text);
        Assert.Empty(w.Errors);
    }
}
