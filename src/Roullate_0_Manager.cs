/*
 * Connects the Roullate_0 table classes to their server payloads. Each override returns the
 * JSONObject built by the matching ROULETTE0_ method on SocketEventManager.Inst and passes its
 * arguments through unchanged, so these classes only choose the payload and the base classes
 * supply the behaviour. Each class also exposes its own static Inst, set in Awake.
 */
using UnityEngine;

/// <summary>
/// The Roulette 0 table (scene Roulate_0; events ROULETTE_ZERO_).
/// </summary>
public class Roullate_0_Manager : Table_Manager
{
    /// <summary>
    /// Every Awake overwrites it, so with two instances the last one to wake wins. Nothing here
    /// clears it when the object is destroyed.
    /// </summary>
    public static Roullate_0_Manager Inst;
    private void Awake() { Inst = this; }
    protected override JSONObject GAME_INFO_DATA() { return SocketEventManager.Inst.ROULETTE0_GAME_INFO(true); }
    protected override JSONObject CLOSE_GAME_DATA() { return SocketEventManager.Inst.ROULETTE0_CLOSE_GAME(); }
    protected override JSONObject PLACE_BET_DATA(int betValue, string PlacedAllCardName) { return SocketEventManager.Inst.ROULETTE0_PLACE_BET(betValue, PlacedAllCardName); }
    protected override JSONObject REPEAT_BET_DATA() { return SocketEventManager.Inst.ROULETTE0_REPEAT_BET(); }
    protected override JSONObject AUTO_ON_OFF_DATA(bool ac) { return SocketEventManager.Inst.ROULETTE0_AUTO_ON_OFF(ac); }

    // The last result, written by a claim.
    public string Win_wheel_Number = "";
}

public class Roullate_0_GameInfo_Manager : Table_GameInfo
{
    public static Roullate_0_GameInfo_Manager Inst;
    private void Awake() { Inst = this; }
    /// <summary>
    /// History and report requests both pass false and two empty strings.
    /// </summary>
    protected override JSONObject GAME_HISTORY_DATA() { return SocketEventManager.Inst.ROULETTE0_GAME_HISTORY(false, "", ""); }
    protected override JSONObject REPORT_DATA() { return SocketEventManager.Inst.ROULETTE0_REPORT(false, "", ""); }
    protected override JSONObject CLAIM_DATA() { return SocketEventManager.Inst.ROULETTE0_CLAIM(); }
    protected override JSONObject ALL_CLAIM_DATA() { return SocketEventManager.Inst.ROULETTE0_ALL_CLAIM(); }
    protected override JSONObject CANCEL_BET_DATA() { return SocketEventManager.Inst.ROULETTE0_CANCEL_BET(); }
}

public class Roullate_0_10Card_History : Table_History
{
    public static Roullate_0_10Card_History Inst;
    private void Awake() { Inst = this; }
}
