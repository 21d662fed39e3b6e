/*
 * Ties the Mini Roulette table classes to the ROULETTE_MINI_ payload builders on
 * SocketEventManager.Inst and keeps one static Inst per class, set in Awake. The manager differs
 * from the other tables only in SHOW_SPINED_VALUE. There, after the shared result display, it
 * hands the winning card to the Roullate_Mini_ResultSpinner singleton, so that spinner must be in
 * the scene and awake before a result is shown.
 */
using UnityEngine;

/// <summary>
/// The Mini Roulette table (scene Roulate_Mini; events ROULETTE_ZERO_3D_).
/// </summary>
public class Roullate_Mini_Manager : Table_Manager
{
    public static Roullate_Mini_Manager Inst;
    private void Awake() { Inst = this; }
    protected override JSONObject GAME_INFO_DATA() { return SocketEventManager.Inst.ROULETTE_MINI_GAME_INFO(true); }
    protected override JSONObject CLOSE_GAME_DATA() { return SocketEventManager.Inst.ROULETTE_MINI_CLOSE_GAME(); }
    protected override JSONObject PLACE_BET_DATA(int betValue, string PlacedAllCardName) { return SocketEventManager.Inst.ROULETTE_MINI_PLACE_BET(betValue, PlacedAllCardName); }
    protected override JSONObject REPEAT_BET_DATA() { return SocketEventManager.Inst.ROULETTE_MINI_REPEAT_BET(); }
    protected override JSONObject AUTO_ON_OFF_DATA(bool ac) { return SocketEventManager.Inst.ROULETTE_MINI_AUTO_ON_OFF(ac); }

    // The claim reply stores the last drawn number here.
    public string Win_wheel_Number = "";

    public override void SHOW_SPINED_VALUE()
    {
        base.SHOW_SPINED_VALUE();
        // Runs after the base display. If Roullate_Mini_ResultSpinner.Inst was never set because
        // no spinner awoke, this line throws a NullReferenceException.
        Roullate_Mini_ResultSpinner.Inst.ResultBallSwap(Win_Card);
    }
}

public class Roullate_Mini_GameInfo_Manager : Table_GameInfo
{
    public static Roullate_Mini_GameInfo_Manager Inst;
    private void Awake() { Inst = this; }
    protected override JSONObject GAME_HISTORY_DATA() { return SocketEventManager.Inst.ROULETTE_MINI_GAME_HISTORY(false, "", ""); }
    protected override JSONObject REPORT_DATA() { return SocketEventManager.Inst.ROULETTE_MINI_REPORT(false, "", ""); }
    protected override JSONObject CLAIM_DATA() { return SocketEventManager.Inst.ROULETTE_MINI_CLAIM(); }
    protected override JSONObject ALL_CLAIM_DATA() { return SocketEventManager.Inst.ROULETTE_MINI_ALL_CLAIM(); }
    protected override JSONObject CANCEL_BET_DATA() { return SocketEventManager.Inst.ROULETTE_MINI_CANCEL_BET(); }
}

public class Roullate_Mini_10CardHiistory : Table_History
{
    public static Roullate_Mini_10CardHiistory Inst;
    private void Awake() { Inst = this; }
}

/// <summary>
/// Exists only to give the base spinner a static Inst that the manager above can reach.
/// </summary>
public class Roullate_Mini_ResultSpinner : Table_Result_Spinner
{
    public static Roullate_Mini_ResultSpinner Inst;
    private void Awake() { Inst = this; }
}
