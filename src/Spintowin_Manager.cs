/*
 * Routes every Spintowin table request through the SINGLE_CHANCE_ builders on
 * SocketEventManager.Inst. The Table_Manager and Table_GameInfo overrides only return the
 * JSONObject those builders make, with arguments unchanged. Each class exposes a static Inst set
 * in Awake, and the manager adds CLAIM_TICKET_DATA for claiming by ticket ID.
 */
using UnityEngine;

/// <summary>
/// The Spin To Win table (scene SpinToWin; events SINGLE_CHANCE_). Cards "0".."9".
/// </summary>
public class Spintowin_Manager : Table_Manager
{
    /// <summary>
    /// Each later Awake replaces it, and it is not cleared on destroy, so it can still point at the
    /// manager after its object is destroyed.
    /// </summary>
    public static Spintowin_Manager Inst;
    private void Awake() { Inst = this; }
    protected override JSONObject GAME_INFO_DATA() { return SocketEventManager.Inst.SINGLE_CHANCE_GAME_INFO(true); }
    protected override JSONObject CLOSE_GAME_DATA() { return SocketEventManager.Inst.SINGLE_CHANCE_CLOSE_GAME(); }
    protected override JSONObject PLACE_BET_DATA(int betValue, string PlacedAllCardName) { return SocketEventManager.Inst.SINGLE_CHANCE_PLACE_BET(betValue, PlacedAllCardName); }
    protected override JSONObject REPEAT_BET_DATA() { return SocketEventManager.Inst.SINGLE_CHANCE_REPEAT_BET(); }
    protected override JSONObject AUTO_ON_OFF_DATA(bool ac) { return SocketEventManager.Inst.SINGLE_CHANCE_AUTO_ON_OFF(ac); }
    internal override JSONObject CLAIM_TICKET_DATA(string ticketID) { return SocketEventManager.Inst.SINGLE_CHANCE_CLAIM_TICKET(ticketID); }
}

public class Spintowin_GameInfo : Table_GameInfo
{
    public static Spintowin_GameInfo Inst;
    private void Awake() { Inst = this; }
    /// <summary>
    /// Both calls pass false and empty strings for their three arguments.
    /// </summary>
    protected override JSONObject GAME_HISTORY_DATA() { return SocketEventManager.Inst.SINGLE_CHANCE_GAME_HISTORY(false, "", ""); }
    protected override JSONObject REPORT_DATA() { return SocketEventManager.Inst.SINGLE_CHANCE_REPORT(false, "", ""); }
    protected override JSONObject CLAIM_DATA() { return SocketEventManager.Inst.SINGLE_CHANCE_CLAIM(); }
    protected override JSONObject ALL_CLAIM_DATA() { return SocketEventManager.Inst.SINGLE_CHANCE_ALL_CLAIM(); }
    protected override JSONObject CANCEL_BET_DATA() { return SocketEventManager.Inst.SINGLE_CHANCE_CANCEL_BET(); }
}

public class Spintowin_History : Table_History
{
    public static Spintowin_History Inst;
    private void Awake() { Inst = this; }
}
