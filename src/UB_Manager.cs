/*
 * Binds the Undar Bahar table to the ANDAR_BAHAR_ payload builders on SocketEventManager.Inst and
 * extends the shared result flow with a centre card. SET_WIN_CARD lets the base handle the reply
 * first, then keeps the center_card field. SHOW_SPINED_VALUE later loads that card's sprite into
 * Center_WinCardImage, and RESULT_NAME joins the side and the card, so the centre card must be set
 * before either of them runs.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The Undar Bahar table (scene UndeBahar; events ANDAR_BAHAR_). The card is the side, "A" (andar)
/// or "B" (bahar); center_card is the centre card, e.g. "k-13" (suit c, f, k or l and 2..14).
/// </summary>
public class UB_Manager : Table_Manager
{
    public static UB_Manager Inst;
    private void Awake() { Inst = this; }
    protected override JSONObject GAME_INFO_DATA() { return SocketEventManager.Inst.ANDAR_BAHAR_GAME_INFO(true); }
    protected override JSONObject CLOSE_GAME_DATA() { return SocketEventManager.Inst.ANDAR_BAHAR_CLOSE_GAME(); }
    protected override JSONObject PLACE_BET_DATA(int betValue, string PlacedAllCardName) { return SocketEventManager.Inst.ANDAR_BAHAR_PLACE_BET(betValue, PlacedAllCardName); }
    protected override JSONObject REPEAT_BET_DATA() { return SocketEventManager.Inst.ANDAR_BAHAR_REPEAT_BET(); }
    protected override JSONObject AUTO_ON_OFF_DATA(bool ac) { return SocketEventManager.Inst.ANDAR_BAHAR_AUTO_ON_OFF(ac); }

    public Image Center_WinCardImage;
    public string Center_Card = "";
    // This table's win field.
    public TextMeshProUGUI TxtTotalWin { get { return TxtWinChips; } }

    protected override void SET_WIN_CARD(JSONObject data)
    {
        base.SET_WIN_CARD(data);
        Center_Card = GET(data, "center_card");
    }
    public override void SHOW_SPINED_VALUE()
    {
        base.SHOW_SPINED_VALUE();
        // The sprite path is the folder plus the card name: k-13 gives
        // UnderBahar/CenterCardAnimation/k-13. An empty or unknown name makes Resources.Load
        // return null, which leaves the image with no sprite.
        Center_WinCardImage.sprite = Resources.Load<Sprite>("UnderBahar/CenterCardAnimation/" + Center_Card);
    }
    /// <summary>
    /// With Win_Card "A" and Center_Card "k-13", this gives "A k-13".
    /// </summary>
    protected override string RESULT_NAME() { return Win_Card + " " + Center_Card; }
}

public class UB_GameInfo : Table_GameInfo
{
    public static UB_GameInfo Inst;
    private void Awake() { Inst = this; }
    protected override JSONObject GAME_HISTORY_DATA() { return SocketEventManager.Inst.ANDAR_BAHAR_GAME_HISTORY(false, "", ""); }
    protected override JSONObject REPORT_DATA() { return SocketEventManager.Inst.ANDAR_BAHAR_REPORT(false, "", ""); }
    protected override JSONObject CLAIM_DATA() { return SocketEventManager.Inst.ANDAR_BAHAR_CLAIM(); }
    protected override JSONObject ALL_CLAIM_DATA() { return SocketEventManager.Inst.ANDAR_BAHAR_ALL_CLAIM(); }
    protected override JSONObject CANCEL_BET_DATA() { return SocketEventManager.Inst.ANDAR_BAHAR_CANCEL_BET(); }
}

public class UB_History : Table_History
{
    public static UB_History Inst;
    private void Awake() { Inst = this; }
}
