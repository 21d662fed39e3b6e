/*
 * Binds the 12 Lucky Cards table to its server requests. Manager and info manager each record
 * themselves in a static Inst when Awake runs. Each override returns the JSONObject that
 * SocketEventManager.Inst builds with the matching LUCKY_CARD_12_ method, leaving the flow to
 * Table_Manager and Table_GameInfo.
 */
using UnityEngine;

/// <summary>
/// The 12 Lucky Cards table (scene 12LuckyCards; events LUCKY_CARD_12_). Its history is a plain
/// Table_History: nothing outside the table calls it.
/// </summary>
public class Lucky12_Manager : Table_Manager
{
    public static Lucky12_Manager Inst;
    /// <summary>
    /// Inst is set only once Awake has run, and a later instance replaces it.
    /// </summary>
    private void Awake() { Inst = this; }
    /// <summary>
    /// Game info passes true; the history and report requests below pass false with two empty
    /// strings.
    /// </summary>
    protected override JSONObject GAME_INFO_DATA() { return SocketEventManager.Inst.LUCKY_CARD_12_GAME_INFO(true); }
    protected override JSONObject CLOSE_GAME_DATA() { return SocketEventManager.Inst.LUCKY_CARD_12_CLOSE_GAME(); }
    protected override JSONObject PLACE_BET_DATA(int betValue, string PlacedAllCardName) { return SocketEventManager.Inst.LUCKY_CARD_12_PLACE_BET(betValue, PlacedAllCardName); }
    protected override JSONObject REPEAT_BET_DATA() { return SocketEventManager.Inst.LUCKY_CARD_12_REPEAT_BET(); }
    protected override JSONObject AUTO_ON_OFF_DATA(bool ac) { return SocketEventManager.Inst.LUCKY_CARD_12_AUTO_ON_OFF(ac); }
}

public class Lucky12_GameInfo_Manager : Table_GameInfo
{
    public static Lucky12_GameInfo_Manager Inst;
    private void Awake() { Inst = this; }
    protected override JSONObject GAME_HISTORY_DATA() { return SocketEventManager.Inst.LUCKY_CARD_12_GAME_HISTORY(false, "", ""); }
    protected override JSONObject REPORT_DATA() { return SocketEventManager.Inst.LUCKY_CARD_12_REPORT(false, "", ""); }
    protected override JSONObject CLAIM_DATA() { return SocketEventManager.Inst.LUCKY_CARD_12_CLAIM(); }
    protected override JSONObject ALL_CLAIM_DATA() { return SocketEventManager.Inst.LUCKY_CARD_12_ALL_CLAIM(); }
    protected override JSONObject CANCEL_BET_DATA() { return SocketEventManager.Inst.LUCKY_CARD_12_CANCEL_BET(); }
}
