using UnityEngine;

/// <summary>
/// The Sorat table (scene Sorat; events LUCKY_SORAT_). Cards are names, e.g. "Kite".
/// </summary>
public class Sorat_Manager : Table_Manager
{
    public static Sorat_Manager Inst;
    private void Awake() { Inst = this; }
    protected override JSONObject GAME_INFO_DATA() { return SocketEventManager.Inst.LUCKY_SORAT_GAME_INFO(true); }
    protected override JSONObject CLOSE_GAME_DATA() { return SocketEventManager.Inst.LUCKY_SORAT_CLOSE_GAME(); }
}

public class Sorat_GameInfo : Table_GameInfo
{
    public static Sorat_GameInfo Inst;
    private void Awake() { Inst = this; }
    protected override JSONObject GAME_HISTORY_DATA() { return SocketEventManager.Inst.LUCKY_SORAT_GAME_HISTORY(false, "", ""); }
    protected override JSONObject REPORT_DATA() { return SocketEventManager.Inst.LUCKY_SORAT_REPORT(false, "", ""); }
    protected override JSONObject CLAIM_DATA() { return SocketEventManager.Inst.LUCKY_SORAT_CLAIM(); }
    protected override JSONObject ALL_CLAIM_DATA() { return SocketEventManager.Inst.LUCKY_SORAT_ALL_CLAIM(); }
    protected override JSONObject CANCEL_BET_DATA() { return SocketEventManager.Inst.LUCKY_SORAT_CANCEL_BET(); }
}

public class Sorat_History : Table_History
{
    public static Sorat_History Inst;
    private void Awake() { Inst = this; }
}
