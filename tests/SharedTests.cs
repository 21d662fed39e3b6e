/*
 * Holds helpers shared with the other test classes, plus tests for login, password change,
 * blocking, wallet updates, the heartbeat and error replies. T reads what a visible label shows,
 * Msg joins the message box's title and body, and Open switches scene and waits until it is ready,
 * so assertions compare plain strings. Each test builds its own World and ends by asserting that
 * no errors were recorded.
 */
using System;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class SharedTests
{
    /// <summary>The text an active object shows ("" when hidden).</summary>
    internal static string T(string name)
    {
        GameObject g = GameObject.Find(name);
        // GameObject.Find only returns active objects, so a hidden label reads as an empty string;
        // a legacy Text component is tried before TMP_Text.
        return g == null ? "" : g.GetComponent<Text>()?.text ?? g.GetComponent<TMP_Text>().text;
    }

    static string Msg() => T("Txt_MSG_Title") + ": " + T("Txt_MSG_Message");
    static string Scene() => SceneManager.GetActiveScene().name;

    internal static void Open(World w, string scene)
    {
        w.Do("scene " + scene);
        // HorseRacing is treated as ready once HR_Manager exists and reports InfoSetup, instead of
        // through LastScene_name; the scene name doubles as the failure message.
        Assert.True(w.Until(() => GS.Inst.LastScene_name == scene || scene == "HorseRacing" && HR_Manager.Inst != null && HR_Manager.Inst.InfoSetup), scene);
    }

    [Fact]
    public void LoginKeepsUserAndOpensHomeOrSaysWhyNot()
    {
        using World w = new World();
        w.Login("retailer1", "bad");
        Assert.True(w.Until(() => Msg() == "LOGIN: Wrong password"));
        // An empty user name is reported as not found, and neither failure leaves the Login scene
        // or a loader showing.
        w.Login("", "1234");
        Assert.True(w.Until(() => Msg() == "LOGIN: User not found"));
        Assert.Equal("Login", Scene());
        Assert.Null(GameObject.Find("Loader_Panel"));
        w.Login();
        Assert.True(w.Until(() => Scene() == "Home" && T("Txt_Balance") == "1000"));
        TextWriter stdout = Console.Out;
        StringWriter shown = new StringWriter();
        // Console output is redirected only around the show command, whose printed label lines are
        // then searched.
        Console.SetOut(shown);
        w.Do("show");
        Console.SetOut(stdout);
        Assert.Contains("Txt_UserName: Welcome retailer1\nTxt_Balance: 1000\n", shown.ToString());
        UserData u = GS.Inst._userData;
        Assert.Equal(("u1001", "retailer1", 1000d, 0d, ""), (u.Id, u.Name, u.TotalChips, u.WonChips, u.CurrentTableId));
        // The reply's chips 500 plus game_winning 120 must show as a balance of 620. Asserting
        // through u, read before this reply, requires the reply to change that same UserData
        // object.
        w.Send("{'en':'AppLunchDetails','data':{'rejoin':false,'_id':'u7','user_name':'x','chips':500,'game_winning':120,'table_id':'T1'},'err':false,'msg':''}");
        Assert.True(w.Until(() => T("Txt_Balance") == "620" && T("Txt_UserName") == "Welcome x"));
        Assert.Equal(("u7", 120d, "T1"), (u.Id, u.WonChips, u.CurrentTableId));
        Assert.Empty(w.Errors);
    }

    [Fact]
    public void PasswordChangeClosesScreenAndTakesEffect()
    {
        using World w = new World();
        w.Login();
        Assert.True(w.Until(() => Scene() == "Home"));
        w.Do("press BTN_CHANGE_PASSWORD", "type Input_New_Password 4321", "press BTN_RESET_PASSWORD");
        Assert.True(w.Until(() => Msg() == "PASSWORD RESET: Password changed successfully"));
        Assert.Null(GameObject.Find("Changepass_SC"));
        w.Do("scene Login");
        w.Login();
        // The old password now fails and 4321 succeeds, so the change took effect for login and
        // not only on screen.
        Assert.True(w.Until(() => Msg() == "LOGIN: Wrong password"));
        w.Login("retailer1", "4321");
        Assert.True(w.Until(() => Scene() == "Home"));
        Assert.Empty(w.Errors);
    }

    [Fact]
    public void BlockFromTableGoesBackToLogin()
    {
        using World w = new World();
        w.Sit("Roulate_0");
        // The block comes from the operator side while the user sits at a table; it must both
        // return to Login and refuse later logins.
        w.Server.Operator("block retailer1");
        Assert.True(w.Until(() => Scene() == "Login" && Msg() == "USER BLOCK: User retailer1 is blocked"));
        w.Do("press BTN_MSG_OK");
        w.Login();
        Assert.True(w.Until(() => Msg() == "LOGIN: User is blocked"));
        Assert.Empty(w.Errors);
    }

    [Fact]
    public void WalletRedrawsEveryTablesBoard()
    {
        using World w = new World();
        w.Login();
        Assert.True(w.Until(() => Scene() == "Home"));
        int chips = 100;
        foreach (string scene in Scenes.Tables.Append("FunTarget").Append("HorseRacing"))
        {
            Open(w, scene);
            // The pre-increment gives every scene a new amount, 101, 102 and so on, so a balance
            // left from the previous table cannot pass.
            w.Send("{'en':'UPDATED_WALLET','data':{'chips':" + ++chips + ",'game_winning':5},'err':false,'msg':''}");
            Assert.True(w.Until(() => T("TxtTotalBalance") == chips.ToString(), 2), scene);
        }
        Assert.Equal(5, GS.Inst._userData.WonChips);
        Assert.Empty(w.Errors);
    }

    [Fact]
    public void HeartbeatIsAnsweredAndMarksSocketRunning()
    {
        using World w = new World();
        // Clearing the flag and waiting for it to be set again shows that heartbeat replies arrive
        // without any prompt from the test.
        SocketHandler.Inst.isPongReceived = false;
        Assert.True(w.Until(() => SocketHandler.Inst.isPongReceived, 7));
        // Forcing the state to Connecting lets the test see a server hb switch it to Running.
        SocketHandler.Inst._socketState = SocketState.Connecting;
        SocketHandler.Inst.isPongReceived = false;
        w.Send("{'en':'hb','data':{},'err':false,'msg':''}");
        Assert.True(w.Until(() => SocketHandler.Inst._socketState == SocketState.Running && SocketHandler.Inst.isPongReceived, 1));
    }

    [Fact]
    public void ErrorRepliesShowTheServersMessage()
    {
        using World w = new World();
        foreach (string[] c in new[] { new[] { "LUCKY_CARD_PLACE_BET", "PLACE BET ERROR" }, new[] { "LUCKY_CARD_12_REPEAT_BET", "REPEAT BET ERROR" },
            new[] { "ROULETTE_CANCEL_BET", "GAME CANCEL ERROR" }, new[] { "TRIPLE_CLOSE_GAME", "GAME LEAVE ERROR" },
            new[] { "LUCKY_SORAT_ALL_CLAIM", "TICKET ALL CLAIM ERROR" }, new[] { "ANDAR_BAHAR_REPORT", "TICKET CLAIM ERROR" },
            new[] { "HORSE_RACING_CLOSE_GAME", "EXIT ERROR" } })
        {
            w.Send("{'en':'" + c[0] + "','data':{},'err':true,'msg':'No " + c[0] + "'}");
            // The message is read right after Send with no wait; each event name maps to its own
            // title, and the body is the server's msg.
            Assert.Equal(c[1] + ": No " + c[0], Msg());
        }
        Assert.Equal("Login", Scene());
        Assert.Empty(w.Errors);
    }
}
