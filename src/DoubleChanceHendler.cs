using UnityEngine;

/// <summary>
/// The Double Chance table (scene DoubleChance; events TRIPLE_). A card is digits joined by dashes, e.g. "1-2-3".
/// </summary>
public class DoubleChanceHendler : Table_Manager
{
    public static DoubleChanceHendler Inst;
    private void Awake() { Inst = this; }
    protected override JSONObject GAME_INFO_DATA() { return SocketEventManager.Inst.TRIPLE_GAME_INFO(true); }
    protected override JSONObject CLOSE_GAME_DATA() { return SocketEventManager.Inst.TRIPLE_CLOSE_GAME(); }
}

public class Tripple_GameInfoManager : Table_GameInfo
{
    public static Tripple_GameInfoManager Inst;
    private void Awake() { Inst = this; }
    protected override JSONObject GAME_HISTORY_DATA() { return SocketEventManager.Inst.TRIPLE_GAME_HISTORY(false, "", ""); }
    protected override JSONObject REPORT_DATA() { return SocketEventManager.Inst.TRIPLE_REPORT(false, "", ""); }
    protected override JSONObject CLAIM_DATA() { return SocketEventManager.Inst.TRIPLE_CLAIM(); }
    protected override JSONObject ALL_CLAIM_DATA() { return SocketEventManager.Inst.TRIPLE_ALL_CLAIM(); }
    protected override JSONObject CANCEL_BET_DATA() { return SocketEventManager.Inst.TRIPLE_CANCEL_BET(); }
}

public class Tripple_WinHistoryManager : Table_History
{
    public static Tripple_WinHistoryManager Inst;
    private void Awake() { Inst = this; }
}
