/*
 * Maps the Sorat table classes onto the LUCKY_SORAT_ payload builders of SocketEventManager.Inst.
 * Every override returns the builder's JSONObject with its arguments passed through, and each
 * class keeps a static Inst set in Awake. Unlike the roulette managers, Sorat_Manager also
 * supplies CLAIM_TICKET_DATA, which builds a claim payload for one ticket ID.
 */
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
    protected override JSONObject PLACE_BET_DATA(int betValue, string PlacedAllCardName) { return SocketEventManager.Inst.LUCKY_SORAT_PLACE_BET(betValue, PlacedAllCardName); }
    protected override JSONObject REPEAT_BET_DATA() { return SocketEventManager.Inst.LUCKY_SORAT_REPEAT_BET(); }
    protected override JSONObject AUTO_ON_OFF_DATA(bool ac) { return SocketEventManager.Inst.LUCKY_SORAT_AUTO_ON_OFF(ac); }
    /// <summary>
    /// Passes ticketID through unchanged, including null or empty values.
    /// </summary>
    internal override JSONObject CLAIM_TICKET_DATA(string ticketID) { return SocketEventManager.Inst.LUCKY_SORAT_CLAIM_TICKET(ticketID); }
}

public class Sorat_GameInfo : Table_GameInfo
{
    public static Sorat_GameInfo Inst;
    private void Awake() { Inst = this; }
    /// <summary>
    /// The history and report builders are called with false and two empty strings, as in every
    /// table.
    /// </summary>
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
