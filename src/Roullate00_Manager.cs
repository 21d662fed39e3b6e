/*
 * Binds the Roulette 00 table to its ROULETTE_ server requests, each override returning what
 * SocketEventManager.Inst builds. Each class records itself in a static Inst when Awake runs. The
 * manager also keeps the last winning number and hands it to the result spinner, so the spinner's
 * Inst must be set before a result is shown.
 */
using UnityEngine;

/// <summary>
/// The Roulette 00 table (scene Roulate_00; events ROULETTE_). Cards "0".."36" and "00".
/// </summary>
public class Roullate00_Manager : Table_Manager
{
    public static Roullate00_Manager Inst;
    private void Awake() { Inst = this; }
    protected override JSONObject GAME_INFO_DATA() { return SocketEventManager.Inst.ROULETTE_GAME_INFO(true); }
    protected override JSONObject CLOSE_GAME_DATA() { return SocketEventManager.Inst.ROULETTE_CLOSE_GAME(); }
    protected override JSONObject PLACE_BET_DATA(int betValue, string PlacedAllCardName) { return SocketEventManager.Inst.ROULETTE_PLACE_BET(betValue, PlacedAllCardName); }
    protected override JSONObject REPEAT_BET_DATA() { return SocketEventManager.Inst.ROULETTE_REPEAT_BET(); }
    protected override JSONObject AUTO_ON_OFF_DATA(bool ac) { return SocketEventManager.Inst.ROULETTE_AUTO_ON_OFF(ac); }

    // The number the ball was last put on; WINNER_DECLARE puts it back there while Take is false.
    public string Win_wheel_Number = "";

    /// <summary>
    /// Runs the base display first, then copies Win_Card as that call left it into
    /// Win_wheel_Number. It then passes the number to the spinner's ResultBallSwap, which needs
    /// Roullate00_Result_Spinner.Inst, set in that spinner's Awake.
    /// </summary>
    public override void SHOW_SPINED_VALUE()
    {
        base.SHOW_SPINED_VALUE();
        Win_wheel_Number = Win_Card;
        Roullate00_Result_Spinner.Inst.ResultBallSwap(Win_wheel_Number);
    }
}

public class Roullate00_GameInfo_Manager : Table_GameInfo
{
    public static Roullate00_GameInfo_Manager Inst;
    private void Awake() { Inst = this; }
    protected override JSONObject GAME_HISTORY_DATA() { return SocketEventManager.Inst.ROULETTE_GAME_HISTORY(false, "", ""); }
    protected override JSONObject REPORT_DATA() { return SocketEventManager.Inst.ROULETTE_REPORT(false, "", ""); }
    protected override JSONObject CLAIM_DATA() { return SocketEventManager.Inst.ROULETTE_CLAIM(); }
    protected override JSONObject ALL_CLAIM_DATA() { return SocketEventManager.Inst.ROULETTE_ALL_CLAIM(); }
    protected override JSONObject CANCEL_BET_DATA() { return SocketEventManager.Inst.ROULETTE_CANCEL_BET(); }
}

public class Roullate00_NumberHistory_Manager : Table_History
{
    public static Roullate00_NumberHistory_Manager Inst;
    private void Awake() { Inst = this; }
}

public class Roullate00_Result_Spinner : Table_Result_Spinner
{
    /// <summary>
    /// Inst is set only once Awake has run, and a later instance replaces it.
    /// </summary>
    public static Roullate00_Result_Spinner Inst;
    private void Awake() { Inst = this; }
}
