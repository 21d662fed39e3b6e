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
    protected override JSONObject AUTO_ON_OFF_DATA(bool ac) { return SocketEventManager.Inst.TRIPLE_AUTO_ON_OFF(ac); }

    /// <summary>
    /// SocketEventManager has no TRIPLE_PLACE_BET builder, so the table builds its request itself,
    /// as HR_Manager does: the chip on each key of the comma-joined card.
    /// </summary>
    protected override JSONObject PLACE_BET_DATA(int betValue, string PlacedAllCardName)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "TRIPLE_PLACE_BET");
        json.AddField("bet_value", betValue);
        json.AddField("card", PlacedAllCardName);
        finalJson.AddField("data", json);

        return finalJson;
    }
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
