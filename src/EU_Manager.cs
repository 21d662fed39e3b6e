/*
 * Binds the European Roulette table to its server requests. Each class records itself in a static
 * Inst when Awake runs. Each override returns the JSONObject that SocketEventManager.Inst builds
 * with the matching ROULETTE_EUROPEAN_ method, for the base class to use.
 */
using UnityEngine;

/// <summary>
/// The European Roulette table (scene European_Roullate; events ROULETTE_EUROPEAN_).
/// </summary>
public class EU_Manager : Table_Manager
{
    public static EU_Manager Inst;
    /// <summary>
    /// Inst is set only once Awake has run, and a later instance replaces it.
    /// </summary>
    private void Awake() { Inst = this; }
    /// <summary>
    /// Game info passes true; history and report pass false with two empty strings.
    /// </summary>
    protected override JSONObject GAME_INFO_DATA() { return SocketEventManager.Inst.ROULETTE_EUROPEAN_GAME_INFO(true); }
    protected override JSONObject CLOSE_GAME_DATA() { return SocketEventManager.Inst.ROULETTE_EUROPEAN_CLOSE_GAME(); }
    protected override JSONObject PLACE_BET_DATA(int betValue, string PlacedAllCardName) { return SocketEventManager.Inst.ROULETTE_EUROPEAN_PLACE_BET(betValue, PlacedAllCardName); }
    protected override JSONObject REPEAT_BET_DATA() { return SocketEventManager.Inst.ROULETTE_EUROPEAN_REPEAT_BET(); }
    protected override JSONObject AUTO_ON_OFF_DATA(bool ac) { return SocketEventManager.Inst.ROULETTE_EUROPEAN_AUTO_ON_OFF(ac); }
}

public class EU_GameInfo : Table_GameInfo
{
    public static EU_GameInfo Inst;
    private void Awake() { Inst = this; }
    protected override JSONObject GAME_HISTORY_DATA() { return SocketEventManager.Inst.ROULETTE_EUROPEAN_GAME_HISTORY(false, "", ""); }
    protected override JSONObject REPORT_DATA() { return SocketEventManager.Inst.ROULETTE_EUROPEAN_REPORT(false, "", ""); }
    protected override JSONObject CLAIM_DATA() { return SocketEventManager.Inst.ROULETTE_EUROPEAN_CLAIM(); }
    protected override JSONObject ALL_CLAIM_DATA() { return SocketEventManager.Inst.ROULETTE_EUROPEAN_ALL_CLAIM(); }
    protected override JSONObject CANCEL_BET_DATA() { return SocketEventManager.Inst.ROULETTE_EUROPEAN_CANCEL_BET(); }
}

/// <summary>
/// The history needs nothing beyond Table_History and its own Inst.
/// </summary>
public class EU_10Card_History : Table_History
{
    public static EU_10Card_History Inst;
    private void Awake() { Inst = this; }
}
