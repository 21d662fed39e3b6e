/// <summary>
/// Info panel of the Fun Target table (events SINGLE_CHANCE_3D_): history, report, claims and
/// cancel, as on the ten other tables.
/// </summary>
public class Fun_GameInfo : Table_GameInfo
{
    public static Fun_GameInfo Inst;
    private void Awake() { Inst = this; }
    protected override JSONObject GAME_HISTORY_DATA() { return SocketEventManager.Inst.FUN_GAME_HISTORY(false, "", ""); }
    protected override JSONObject REPORT_DATA() { return SocketEventManager.Inst.FUN_REPORT(false, "", ""); }
    protected override JSONObject CLAIM_DATA() { return SocketEventManager.Inst.FUN_CLAIM(); }
    protected override JSONObject ALL_CLAIM_DATA() { return SocketEventManager.Inst.FUN_ALL_CLAIM(); }
    protected override JSONObject CANCEL_BET_DATA() { return SocketEventManager.Inst.FUN_CANCEL_BET(); }
}
