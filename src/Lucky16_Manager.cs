/*
 * Binds the 16 Lucky Cards table to its server requests. Each class records itself in a static
 * Inst when Awake runs. Each override returns the JSONObject that SocketEventManager.Inst builds,
 * leaving the flow to the base classes.
 */
using UnityEngine;

/// <summary>
/// The 16 Lucky Cards table (scene 16LuckyCards; events LUCKY_CARD_ and LUCKY_CARD_16_).
/// </summary>
public class Lucky16_Manager : Table_Manager
{
    public static Lucky16_Manager Inst;
    private void Awake() { Inst = this; }
    /// <summary>
    /// Game info, close, place and repeat use the LUCKY_CARD_ methods, while auto on/off here and
    /// every info-manager request use LUCKY_CARD_16_ methods.
    /// </summary>
    protected override JSONObject GAME_INFO_DATA() { return SocketEventManager.Inst.LUCKY_CARD_GAME_INFO(true); }
    protected override JSONObject CLOSE_GAME_DATA() { return SocketEventManager.Inst.LUCKY_CARD_CLOSE_GAME(); }
    protected override JSONObject PLACE_BET_DATA(int betValue, string PlacedAllCardName) { return SocketEventManager.Inst.LUCKY_CARD_PLACE_BET(betValue, PlacedAllCardName); }
    protected override JSONObject REPEAT_BET_DATA() { return SocketEventManager.Inst.LUCKY_CARD_REPEAT_BET(); }
    protected override JSONObject AUTO_ON_OFF_DATA(bool ac) { return SocketEventManager.Inst.LUCKY_CARD_16_AUTO_ON_OFF(ac); }
}

public class Lucky16_GameInfo_Manager : Table_GameInfo
{
    public static Lucky16_GameInfo_Manager Inst;
    /// <summary>
    /// Inst is set only once Awake has run, and a later instance replaces it.
    /// </summary>
    private void Awake() { Inst = this; }
    protected override JSONObject GAME_HISTORY_DATA() { return SocketEventManager.Inst.LUCKY_CARD_16_GAME_HISTORY(false, "", ""); }
    protected override JSONObject REPORT_DATA() { return SocketEventManager.Inst.LUCKY_CARD_16_REPORT(false, "", ""); }
    protected override JSONObject CLAIM_DATA() { return SocketEventManager.Inst.LUCKY_CARD_16_CLAIM(); }
    protected override JSONObject ALL_CLAIM_DATA() { return SocketEventManager.Inst.LUCKY_CARD_16_ALL_CLAIM(); }
    protected override JSONObject CANCEL_BET_DATA() { return SocketEventManager.Inst.LUCKY_CARD_16_CANCEL_BET(); }
}

/// <summary>
/// The history needs nothing beyond Table_History and its own Inst.
/// </summary>
public class Lucky16_CardHistoryManager : Table_History
{
    public static Lucky16_CardHistoryManager Inst;
    private void Awake() { Inst = this; }
}
