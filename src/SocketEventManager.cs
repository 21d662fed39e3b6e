/*
 * Builds the outgoing event messages for the login flow and for each game section as JSONObject
 * values, one factory method per event. Each method returns a new object whose "en" field names
 * the event and whose "data" field is either an empty string or a nested object of parameters.
 * Nothing here sends, queues or caches a message: the caller takes the returned object and does
 * the transport. The only state this class holds is the static Inst reference set in Awake,
 * through which other scripts reach the builders. A few cancel and chat builders also read an id
 * from another singleton at the moment they run. Where a history or report method is overloaded,
 * both forms send the same event name: the two-string form uses from_date and to_date, and the
 * bool form uses is_filter, start_date and end_date.
 */
using UnityEngine;

/// <summary>
/// The builders use no component, transform or scene data. Deriving from MonoBehaviour is what lets
/// Awake run and publish the instance through Inst.
/// </summary>
public class SocketEventManager : MonoBehaviour
{
    /// <summary>
    /// Stays null until some instance has run Awake. Calling a builder through Inst before then
    /// throws a NullReferenceException, so scripts whose Awake may run earlier should not build
    /// messages there.
    /// </summary>
    public static SocketEventManager Inst;
    /// <summary>
    /// Assigns Inst unconditionally, so if a second instance wakes in the scene it replaces the
    /// first as the one other scripts reach.
    /// </summary>
    private void Awake()
    {
        Inst = this;
    }

    //General
    internal JSONObject AppLunchDetails(string userName, string Password)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "AppLunchDetails");
        json.AddField("user_name", userName);
        json.AddField("password", Password);
        // With userName "player1", the built message has en set to AppLunchDetails and data
        // holding user_name "player1" plus the password string. The payload object is attached
        // only after both of its fields are filled.
        finalJson.AddField("data", json);
        return finalJson;
    }

    /// <summary>
    /// Sends only the new password, under a payload with a single key. The current password and the
    /// user name are not part of this message.
    /// </summary>
    internal JSONObject ResetPassword(string Password)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ResetPassword");
        // JSON keys are case-sensitive, so the capital N in New_password is part of the key that
        // goes out. Changing the casing changes the field that is sent.
        json.AddField("New_password", Password); 
        finalJson.AddField("data", json);
        return finalJson;
    }


    //Lucky Card
    internal JSONObject LUCKY_CARD_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "LUCKY_CARD_PLACE_BET");
        json.AddField("bet_value", betValue);
        json.AddField("card", PlacedAllCardName);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Takes no arguments. data is set to an empty string rather than an empty object, so the
    /// message carries only the event name.
    /// </summary>
    internal JSONObject LUCKY_CARD_REPEAT_BET()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "LUCKY_CARD_REPEAT_BET");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Puts the caller's ticket id under the key ticketID with no lookup or format check.
    /// </summary>
    internal JSONObject LUCKY_CARD_CLAIM_TICKET(string ticketID)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "LUCKY_CARD_CLAIM_TICKET");
        json.AddField("ticketID", ticketID);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Requests the Lucky Card game state. The message carries an empty data string.
    /// </summary>
    internal JSONObject LUCKY_CARD_GAME_INFO(bool gametype)
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "LUCKY_CARD_GAME_INFO");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Same two-field shape as GAME_INFO, with only the event name changed.
    /// </summary>
    internal JSONObject LUCKY_CARD_CLOSE_GAME()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "LUCKY_CARD_CLOSE_GAME");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// The date strings are forwarded without parsing or validation. Their format, and whether the
    /// from date precedes the to date, is left to the caller.
    /// </summary>
    internal JSONObject LUCKY_CARD_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "LUCKY_CARD_GAME_HISTORY");
        json.AddField("from_date", fromDate);
        json.AddField("to_date", ToDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Uses the same from_date and to_date payload as GAME_HISTORY above; only the event name tells
    /// the two requests apart.
    /// </summary>
    internal JSONObject LUCKY_CARD_GAME_REPORT(string fromDate, string ToDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "LUCKY_CARD_GAME_REPORT");
        json.AddField("from_date", fromDate);
        json.AddField("to_date", ToDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Uses the filter shape: is_filter as a JSON boolean plus start_date and end_date strings.
    /// </summary>
    internal JSONObject LUCKY_CARD_16_GAME_HISTORY(bool filter,string startDate, string endDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "LUCKY_CARD_16_GAME_HISTORY");
        // Both dates are added whatever filter is, so a call with filter false still sends the
        // date strings it was given.
        json.AddField("is_filter", filter);
        json.AddField("start_date", startDate);
        json.AddField("end_date", endDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Same three-field filter payload as LUCKY_CARD_16_GAME_HISTORY, under a report event name.
    /// </summary>
    internal JSONObject LUCKY_CARD_16_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "LUCKY_CARD_16_REPORT");
        json.AddField("is_filter", filter);
        json.AddField("start_date", startDate);
        json.AddField("end_date", endDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// g_id is always an empty string here. LUCKY_CARD_16_CANCEL_BET fills g_id from the selected
    /// row instead, so the two share a key but not its source.
    /// </summary>
    internal JSONObject LUCKY_CARD_16_CLAIM()
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "LUCKY_CARD_16_CLAIM");
        json.AddField("g_id", "");
        finalJson.AddField("data", json);

        return finalJson;
    }

    /// <summary>
    /// Sends no parameters: data is an empty string.
    /// </summary>
    internal JSONObject LUCKY_CARD_16_ALL_CLAIM()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "LUCKY_CARD_16_ALL_CLAIM");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// The game id comes from Lucky16_GameInfo_Manager.Inst rather than from an argument. That
    /// manager's selection has to be set before the call.
    /// </summary>
    internal JSONObject LUCKY_CARD_16_CANCEL_BET()
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "LUCKY_CARD_16_CANCEL_BET");
        // Read once, when the message is built. If Lucky16_GameInfo_Manager.Inst is null, this
        // line throws NullReferenceException. AddField picks its overload from the field's type,
        // so the JSON type of g_id follows SelectedRow_DATA_ID.
        json.AddField("g_id", Lucky16_GameInfo_Manager.Inst.SelectedRow_DATA_ID);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// auto_claim carries ac as a JSON true or false. Every AUTO_ON_OFF builder in this class uses
    /// this same key; only the event name differs.
    /// </summary>
    internal JSONObject LUCKY_CARD_16_AUTO_ON_OFF(bool ac)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "LUCKY_CARD_16_AUTO_ON_OFF");
        json.AddField("auto_claim", ac);
        finalJson.AddField("data", json);

        return finalJson;
    }

    //Triple Game
    internal JSONObject TRIPLE_GAME_INFO(bool gametype)
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "TRIPLE_GAME_INFO");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Sets the auto_claim flag for the Triple game.
    /// </summary>
    internal JSONObject TRIPLE_AUTO_ON_OFF(bool ac)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "TRIPLE_AUTO_ON_OFF");
        json.AddField("auto_claim", ac);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Triple close event with no parameters.
    /// </summary>
    internal JSONObject TRIPLE_CLOSE_GAME()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "TRIPLE_CLOSE_GAME");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// The Triple history request has only the filter form; there is no two-string overload for
    /// this game.
    /// </summary>
    internal JSONObject TRIPLE_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "TRIPLE_GAME_HISTORY");
        json.AddField("is_filter", filter);
        json.AddField("start_date", startDate);
        json.AddField("end_date", endDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Like TRIPLE_GAME_HISTORY, it always sends all three filter fields.
    /// </summary>
    internal JSONObject TRIPLE_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "TRIPLE_REPORT");
        json.AddField("is_filter", filter);
        json.AddField("start_date", startDate);
        json.AddField("end_date", endDate);
        finalJson.AddField("data", json);

        return finalJson;
    }

    /// <summary>
    /// Claims without naming a game or ticket: data is an empty string.
    /// </summary>
    internal JSONObject TRIPLE_ALL_CLAIM()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "TRIPLE_ALL_CLAIM");
        finalJson.AddField("data", "");

        return finalJson;
    } 
    /// <summary>
    /// The g_id source is Tripple_GameInfoManager, spelled with a double p and without the
    /// underscore the other managers use. Renaming that class means updating this reference.
    /// </summary>
    internal JSONObject TRIPLE_CANCEL_BET()
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "TRIPLE_CANCEL_BET");
        // The id is taken at build time, so a message built before the selection changes keeps the
        // old id.
        json.AddField("g_id", Tripple_GameInfoManager.Inst.SelectedRow_DATA_ID);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Sends g_id as an empty string, in the same payload form as the other CLAIM builders.
    /// </summary>
    internal JSONObject TRIPLE_CLAIM()
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "TRIPLE_CLAIM");
        json.AddField("g_id", "");
        finalJson.AddField("data", json);

        return finalJson;
    }

    /// <summary>
    /// Per-ticket claim for Triple, using the ticketID key like the other CLAIM_TICKET builders.
    /// </summary>
    internal JSONObject TRIPLE_CLAIM_TICKET(string ticketID)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "TRIPLE_CLAIM_TICKET");
        json.AddField("ticketID", ticketID);
        finalJson.AddField("data", json);

        return finalJson;
    }

    //Lucky 12
    internal JSONObject LUCKY_CARD_12_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "LUCKY_CARD_12_PLACE_BET");
        json.AddField("bet_value", betValue);
        json.AddField("card", PlacedAllCardName);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Lucky 12 repeat bet, with an empty data string.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_REPEAT_BET()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "LUCKY_CARD_12_REPEAT_BET");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Lucky 12 ticket claim, with the id under ticketID.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_CLAIM_TICKET(string ticketID)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "LUCKY_CARD_12_CLAIM_TICKET");
        json.AddField("ticketID", ticketID);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Lucky 12 game state request with an empty data string.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_GAME_INFO(bool gametype)
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "LUCKY_CARD_12_GAME_INFO");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Lucky 12 close event, with no payload fields.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_CLOSE_GAME()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "LUCKY_CARD_12_CLOSE_GAME");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Called with two strings, overload resolution picks this form. The bool overload below sends
    /// the same event name with is_filter, start_date and end_date instead.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "LUCKY_CARD_12_GAME_HISTORY");
        json.AddField("from_date", fromDate);
        json.AddField("to_date", ToDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// The event name is LUCKY_CARD_12_GAME_REPORT, which differs from LUCKY_CARD_12_REPORT further
    /// down. The two methods are separate events, not overloads.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_GAME_REPORT(string fromDate, string ToDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "LUCKY_CARD_12_GAME_REPORT");
        json.AddField("from_date", fromDate);
        json.AddField("to_date", ToDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Filter form of the Lucky 12 history. It is chosen when the first argument is a bool, and the
    /// dates are added even when filter is false.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_GAME_HISTORY(bool filter,string startDate, string endDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "LUCKY_CARD_12_GAME_HISTORY");
        json.AddField("is_filter", filter);
        json.AddField("start_date", startDate);
        json.AddField("end_date", endDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Filter-shaped report under LUCKY_CARD_12_REPORT, a different event from
    /// LUCKY_CARD_12_GAME_REPORT.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "LUCKY_CARD_12_REPORT");
        json.AddField("is_filter", filter);
        json.AddField("start_date", startDate);
        json.AddField("end_date", endDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Lucky 12 claim with an empty g_id string.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_CLAIM()
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "LUCKY_CARD_12_CLAIM");
        json.AddField("g_id", "");
        finalJson.AddField("data", json);

        return finalJson;
    }

    /// <summary>
    /// Lucky 12 claim-all with no parameters.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_ALL_CLAIM()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "LUCKY_CARD_12_ALL_CLAIM");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// g_id comes from Lucky12_GameInfo_Manager.Inst, not from the Lucky 16 manager used by
    /// LUCKY_CARD_16_CANCEL_BET. Each game reads its own selection.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_CANCEL_BET()
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "LUCKY_CARD_12_CANCEL_BET");
        json.AddField("g_id", Lucky12_GameInfo_Manager.Inst.SelectedRow_DATA_ID);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Lucky 12 auto-claim toggle with the auto_claim key.
    /// </summary>
    internal JSONObject LUCKY_CARD_12_AUTO_ON_OFF(bool ac)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "LUCKY_CARD_12_AUTO_ON_OFF");
        json.AddField("auto_claim", ac);
        finalJson.AddField("data", json);

        return finalJson;
    }

    //Roulette000
    internal JSONObject ROULETTE_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_PLACE_BET");
        json.AddField("bet_value", betValue);
        json.AddField("card", PlacedAllCardName);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Roulette repeat bet with an empty data string.
    /// </summary>
    internal JSONObject ROULETTE_REPEAT_BET()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "ROULETTE_REPEAT_BET");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Roulette ticket claim, with the id under ticketID.
    /// </summary>
    internal JSONObject ROULETTE_CLAIM_TICKET(string ticketID)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_CLAIM_TICKET");
        json.AddField("ticketID", ticketID);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Roulette game state request with no payload fields.
    /// </summary>
    internal JSONObject ROULETTE_GAME_INFO(bool gametype)
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "ROULETTE_GAME_INFO");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Roulette close event.
    /// </summary>
    internal JSONObject ROULETTE_CLOSE_GAME()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "ROULETTE_CLOSE_GAME");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Two-string history form. ROULETTE_GAME_HISTORY(bool, string, string) below sends the same
    /// event name with the filter keys.
    /// </summary>
    internal JSONObject ROULETTE_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_GAME_HISTORY");
        json.AddField("from_date", fromDate);
        json.AddField("to_date", ToDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Sends ROULETTE_GAME_REPORT, which differs from ROULETTE_REPORT. Choosing between the two
    /// methods chooses the event, not just the payload.
    /// </summary>
    internal JSONObject ROULETTE_GAME_REPORT(string fromDate, string ToDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_GAME_REPORT");
        json.AddField("from_date", fromDate);
        json.AddField("to_date", ToDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Filter overload of ROULETTE_GAME_HISTORY. is_filter is a JSON boolean, and both date strings
    /// are always present.
    /// </summary>
    internal JSONObject ROULETTE_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_GAME_HISTORY");
        json.AddField("is_filter", filter);
        json.AddField("start_date", startDate);
        json.AddField("end_date", endDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Filter-shaped report under the event ROULETTE_REPORT.
    /// </summary>
    internal JSONObject ROULETTE_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_REPORT");
        json.AddField("is_filter", filter);
        json.AddField("start_date", startDate);
        json.AddField("end_date", endDate);
        finalJson.AddField("data", json);

        return finalJson;
    }

    /// <summary>
    /// Roulette claim with an empty g_id string.
    /// </summary>
    internal JSONObject ROULETTE_CLAIM()
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_CLAIM");
        json.AddField("g_id", "");
        finalJson.AddField("data", json);

        return finalJson;
    }

    /// <summary>
    /// Roulette claim-all with an empty data string.
    /// </summary>
    internal JSONObject ROULETTE_ALL_CLAIM()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "ROULETTE_ALL_CLAIM");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// The selected id is read from Roullate00_GameInfo_Manager.Inst at build time, and a null Inst
    /// throws here.
    /// </summary>
    internal JSONObject ROULETTE_CANCEL_BET()
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_CANCEL_BET");
        json.AddField("g_id", Roullate00_GameInfo_Manager.Inst.SelectedRow_DATA_ID);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Roulette auto-claim toggle.
    /// </summary>
    internal JSONObject ROULETTE_AUTO_ON_OFF(bool ac)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_AUTO_ON_OFF");
        json.AddField("auto_claim", ac);
        finalJson.AddField("data", json);

        return finalJson;
    }

    //Roulette0
    internal JSONObject ROULETTE0_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_ZERO_PLACE_BET");
        json.AddField("bet_value", betValue);
        json.AddField("card", PlacedAllCardName);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Sends ROULETTE_ZERO_REPEAT_BET with an empty data string.
    /// </summary>
    internal JSONObject ROULETTE0_REPEAT_BET()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "ROULETTE_ZERO_REPEAT_BET");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Ticket claim under ROULETTE_ZERO_CLAIM_TICKET.
    /// </summary>
    internal JSONObject ROULETTE0_CLAIM_TICKET(string ticketID)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_ZERO_CLAIM_TICKET");
        json.AddField("ticketID", ticketID);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Game state request under ROULETTE_ZERO_GAME_INFO.
    /// </summary>
    internal JSONObject ROULETTE0_GAME_INFO(bool gametype)
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "ROULETTE_ZERO_GAME_INFO");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Close event under ROULETTE_ZERO_CLOSE_GAME.
    /// </summary>
    internal JSONObject ROULETTE0_CLOSE_GAME()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "ROULETTE_ZERO_CLOSE_GAME");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Two-string overload that sends from_date and to_date under ROULETTE_ZERO_GAME_HISTORY.
    /// </summary>
    internal JSONObject ROULETTE0_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_ZERO_GAME_HISTORY");
        json.AddField("from_date", fromDate);
        json.AddField("to_date", ToDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Separate event ROULETTE_ZERO_GAME_REPORT, with the same two date keys as the history above.
    /// </summary>
    internal JSONObject ROULETTE0_GAME_REPORT(string fromDate, string ToDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_ZERO_GAME_REPORT");
        json.AddField("from_date", fromDate);
        json.AddField("to_date", ToDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Filter overload under the same ROULETTE_ZERO_GAME_HISTORY event as the two-string form.
    /// </summary>
    internal JSONObject ROULETTE0_GAME_HISTORY(bool filter,string startDate, string endDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_ZERO_GAME_HISTORY");
        json.AddField("is_filter", filter);
        json.AddField("start_date", startDate);
        json.AddField("end_date", endDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Filter-shaped report under ROULETTE_ZERO_REPORT, distinct from ROULETTE_ZERO_GAME_REPORT.
    /// </summary>
    internal JSONObject ROULETTE0_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_ZERO_REPORT");
        json.AddField("is_filter", filter);
        json.AddField("start_date", startDate);
        json.AddField("end_date", endDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Claim with an empty g_id under ROULETTE_ZERO_CLAIM.
    /// </summary>
    internal JSONObject ROULETTE0_CLAIM()
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_ZERO_CLAIM");
        json.AddField("g_id", "");
        finalJson.AddField("data", json);

        return finalJson;
    }

    /// <summary>
    /// Claim-all with no parameters.
    /// </summary>
    internal JSONObject ROULETTE0_ALL_CLAIM()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "ROULETTE_ZERO_ALL_CLAIM");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// g_id comes from Roullate_0_GameInfo_Manager.Inst, which is a different class from the
    /// Roullate00 manager used by ROULETTE_CANCEL_BET.
    /// </summary>
    internal JSONObject ROULETTE0_CANCEL_BET()
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_ZERO_CANCEL_BET");
        json.AddField("g_id", Roullate_0_GameInfo_Manager.Inst.SelectedRow_DATA_ID);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Auto-claim toggle under ROULETTE_ZERO_AUTO_ON_OFF.
    /// </summary>
    internal JSONObject ROULETTE0_AUTO_ON_OFF(bool ac)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_ZERO_AUTO_ON_OFF");
        json.AddField("auto_claim", ac);
        finalJson.AddField("data", json);

        return finalJson;
    }

    //Roulette Mini
    internal JSONObject ROULETTE_MINI_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_ZERO_3D_PLACE_BET");
        json.AddField("bet_value", betValue);
        json.AddField("card", PlacedAllCardName);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Repeat bet under ROULETTE_ZERO_3D_REPEAT_BET.
    /// </summary>
    internal JSONObject ROULETTE_MINI_REPEAT_BET()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "ROULETTE_ZERO_3D_REPEAT_BET");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// This overload takes a ticket id but is named CLAIM, not CLAIM_TICKET. It sends
    /// ROULETTE_ZERO_3D_CLAIM with ticketID. The no-argument ROULETTE_MINI_CLAIM further down sends
    /// the same event name with an empty g_id instead, so only the payload key tells them apart.
    /// </summary>
    internal JSONObject ROULETTE_MINI_CLAIM(string ticketID)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_ZERO_3D_CLAIM");
        json.AddField("ticketID", ticketID);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Game state request under ROULETTE_ZERO_3D_GAME_INFO.
    /// </summary>
    internal JSONObject ROULETTE_MINI_GAME_INFO(bool gametype)
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "ROULETTE_ZERO_3D_GAME_INFO");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Close event under ROULETTE_ZERO_3D_CLOSE_GAME.
    /// </summary>
    internal JSONObject ROULETTE_MINI_CLOSE_GAME()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "ROULETTE_ZERO_3D_CLOSE_GAME");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Two-string history form with from_date and to_date.
    /// </summary>
    internal JSONObject ROULETTE_MINI_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_ZERO_3D_GAME_HISTORY");
        json.AddField("from_date", fromDate);
        json.AddField("to_date", ToDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Unlike the Roulette and Roulette0 groups, this report overload shares its event name,
    /// ROULETTE_ZERO_3D_REPORT, with the filter form below.
    /// </summary>
    internal JSONObject ROULETTE_MINI_REPORT(string fromDate, string ToDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_ZERO_3D_REPORT");
        json.AddField("from_date", fromDate);
        json.AddField("to_date", ToDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Filter overload of the mini history, sent under the same event name as the two-string form.
    /// </summary>
    internal JSONObject ROULETTE_MINI_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_ZERO_3D_GAME_HISTORY");
        json.AddField("is_filter", filter);
        json.AddField("start_date", startDate);
        json.AddField("end_date", endDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Filter overload of ROULETTE_MINI_REPORT. Overload resolution picks it when the first
    /// argument is a bool.
    /// </summary>
    internal JSONObject ROULETTE_MINI_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_ZERO_3D_REPORT");
        json.AddField("is_filter", filter);
        json.AddField("start_date", startDate);
        json.AddField("end_date", endDate);
        finalJson.AddField("data", json);

        return finalJson;
    }

    /// <summary>
    /// Parameterless overload: it sends the same ROULETTE_ZERO_3D_CLAIM event as
    /// ROULETTE_MINI_CLAIM(string), but with g_id empty and no ticketID.
    /// </summary>
    internal JSONObject ROULETTE_MINI_CLAIM()
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_ZERO_3D_CLAIM");
        json.AddField("g_id", "");
        finalJson.AddField("data", json);

        return finalJson;
    }

    /// <summary>
    /// Claim-all under ROULETTE_ZERO_3D_ALL_CLAIM.
    /// </summary>
    internal JSONObject ROULETTE_MINI_ALL_CLAIM()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "ROULETTE_ZERO_3D_ALL_CLAIM");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// The selected id comes from Roullate_Mini_GameInfo_Manager.Inst at build time.
    /// </summary>
    internal JSONObject ROULETTE_MINI_CANCEL_BET()
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_ZERO_3D_CANCEL_BET");
        json.AddField("g_id", Roullate_Mini_GameInfo_Manager.Inst.SelectedRow_DATA_ID);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Auto-claim toggle under ROULETTE_ZERO_3D_AUTO_ON_OFF.
    /// </summary>
    internal JSONObject ROULETTE_MINI_AUTO_ON_OFF(bool ac)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_ZERO_3D_AUTO_ON_OFF");
        json.AddField("auto_claim", ac);
        finalJson.AddField("data", json);

        return finalJson;
    }

    //Roulette European
    internal JSONObject ROULETTE_EUROPEAN_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_EUROPEAN_PLACE_BET");
        json.AddField("bet_value", betValue);
        json.AddField("card", PlacedAllCardName);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Repeat bet with an empty data string.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_REPEAT_BET()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "ROULETTE_EUROPEAN_REPEAT_BET");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Despite the method name, this sends ROULETTE_EUROPEAN_CLAIM, the same event that
    /// ROULETTE_EUROPEAN_CLAIM() sends. This one carries ticketID and that one carries an empty
    /// g_id.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_CLAIM_TICKET(string ticketID)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_EUROPEAN_CLAIM");
        json.AddField("ticketID", ticketID);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// European game state request.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_GAME_INFO(bool gametype)
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "ROULETTE_EUROPEAN_GAME_INFO");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// European close event.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_CLOSE_GAME()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "ROULETTE_EUROPEAN_CLOSE_GAME");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Two-string history overload.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_EUROPEAN_GAME_HISTORY");
        json.AddField("from_date", fromDate);
        json.AddField("to_date", ToDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Two-string report overload. It shares the ROULETTE_EUROPEAN_REPORT event with the filter
    /// form below.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_REPORT(string fromDate, string ToDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_EUROPEAN_REPORT");
        json.AddField("from_date", fromDate);
        json.AddField("to_date", ToDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Filter overload of the European history.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_EUROPEAN_GAME_HISTORY");
        json.AddField("is_filter", filter);
        json.AddField("start_date", startDate);
        json.AddField("end_date", endDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Filter overload of the European report.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_EUROPEAN_REPORT");
        json.AddField("is_filter", filter);
        json.AddField("start_date", startDate);
        json.AddField("end_date", endDate);
        finalJson.AddField("data", json);

        return finalJson;
    }

    /// <summary>
    /// Sends g_id empty under the event name that ROULETTE_EUROPEAN_CLAIM_TICKET also uses.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_CLAIM()
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_EUROPEAN_CLAIM");
        json.AddField("g_id", "");
        finalJson.AddField("data", json);

        return finalJson;
    }

    /// <summary>
    /// European claim-all with no parameters.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_ALL_CLAIM()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "ROULETTE_EUROPEAN_ALL_CLAIM");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// g_id is read from EU_GameInfo.Inst at build time, and a null Inst throws
    /// NullReferenceException here.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_CANCEL_BET()
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_EUROPEAN_CANCEL_BET");
        json.AddField("g_id", EU_GameInfo.Inst.SelectedRow_DATA_ID);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// European auto-claim toggle.
    /// </summary>
    internal JSONObject ROULETTE_EUROPEAN_AUTO_ON_OFF(bool ac)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ROULETTE_EUROPEAN_AUTO_ON_OFF");
        json.AddField("auto_claim", ac);
        finalJson.AddField("data", json);

        return finalJson;
    }

    //Single Chance
    internal JSONObject SINGLE_CHANCE_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "SINGLE_CHANCE_PLACE_BET");
        json.AddField("bet_value", betValue);
        json.AddField("card", PlacedAllCardName);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Single Chance repeat bet.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_REPEAT_BET()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "SINGLE_CHANCE_REPEAT_BET");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Single Chance game state request with an empty data string.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_GAME_INFO(bool gametype)
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "SINGLE_CHANCE_GAME_INFO");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Single Chance close event.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_CLOSE_GAME()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "SINGLE_CHANCE_CLOSE_GAME");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Two-string history overload.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "SINGLE_CHANCE_GAME_HISTORY");
        json.AddField("from_date", fromDate);
        json.AddField("to_date", ToDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Two-string report overload. It shares SINGLE_CHANCE_REPORT with the filter form.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_REPORT(string fromDate, string ToDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "SINGLE_CHANCE_REPORT");
        json.AddField("from_date", fromDate);
        json.AddField("to_date", ToDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Filter history overload. The dates are sent whether or not filter is true.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "SINGLE_CHANCE_GAME_HISTORY");
        json.AddField("is_filter", filter);
        json.AddField("start_date", startDate);
        json.AddField("end_date", endDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Filter report overload.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "SINGLE_CHANCE_REPORT");
        json.AddField("is_filter", filter);
        json.AddField("start_date", startDate);
        json.AddField("end_date", endDate);
        finalJson.AddField("data", json);

        return finalJson;
    }

    /// <summary>
    /// Claim with an empty g_id string.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_CLAIM()
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "SINGLE_CHANCE_CLAIM");
        json.AddField("g_id", "");
        finalJson.AddField("data", json);

        return finalJson;
    }

    /// <summary>
    /// The per-ticket claim here has its own event, SINGLE_CHANCE_CLAIM_TICKET, separate from
    /// SINGLE_CHANCE_CLAIM.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_CLAIM_TICKET(string ticketID)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "SINGLE_CHANCE_CLAIM_TICKET");
        json.AddField("ticketID", ticketID);
        finalJson.AddField("data", json);

        return finalJson;
    }

    /// <summary>
    /// Single Chance claim-all.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_ALL_CLAIM()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "SINGLE_CHANCE_ALL_CLAIM");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// g_id comes from Spintowin_GameInfo.Inst, whose name does not match this group's, so keep the
    /// two linked when renaming either.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_CANCEL_BET()
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "SINGLE_CHANCE_CANCEL_BET");
        json.AddField("g_id", Spintowin_GameInfo.Inst.SelectedRow_DATA_ID);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Single Chance auto-claim toggle.
    /// </summary>
    internal JSONObject SINGLE_CHANCE_AUTO_ON_OFF(bool ac)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "SINGLE_CHANCE_AUTO_ON_OFF");
        json.AddField("auto_claim", ac);
        finalJson.AddField("data", json);

        return finalJson;
    }

    // Fun Game
    internal JSONObject FUN_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "SINGLE_CHANCE_3D_PLACE_BET");
        json.AddField("bet_value", betValue);
        json.AddField("card", PlacedAllCardName);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Repeat bet under SINGLE_CHANCE_3D_REPEAT_BET.
    /// </summary>
    internal JSONObject FUN_REPEAT_BET()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "SINGLE_CHANCE_3D_REPEAT_BET");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Ticket overload of FUN_CLAIM. It shares SINGLE_CHANCE_3D_CLAIM with the parameterless
    /// FUN_CLAIM and differs by sending ticketID instead of g_id.
    /// </summary>
    internal JSONObject FUN_CLAIM(string ticketID)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "SINGLE_CHANCE_3D_CLAIM");
        json.AddField("ticketID", ticketID);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Game state request under SINGLE_CHANCE_3D_GAME_INFO.
    /// </summary>
    internal JSONObject FUN_GAME_INFO(bool gametype)
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "SINGLE_CHANCE_3D_GAME_INFO");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Close event under SINGLE_CHANCE_3D_CLOSE_GAME.
    /// </summary>
    internal JSONObject FUN_CLOSE_GAME()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "SINGLE_CHANCE_3D_CLOSE_GAME");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Two-string history overload.
    /// </summary>
    internal JSONObject FUN_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "SINGLE_CHANCE_3D_GAME_HISTORY");
        json.AddField("from_date", fromDate);
        json.AddField("to_date", ToDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Two-string report overload under SINGLE_CHANCE_3D_REPORT.
    /// </summary>
    internal JSONObject FUN_REPORT(string fromDate, string ToDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "SINGLE_CHANCE_3D_REPORT");
        json.AddField("from_date", fromDate);
        json.AddField("to_date", ToDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Filter history overload.
    /// </summary>
    internal JSONObject FUN_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "SINGLE_CHANCE_3D_GAME_HISTORY");
        json.AddField("is_filter", filter);
        json.AddField("start_date", startDate);
        json.AddField("end_date", endDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Filter report overload, sent under the same event as the two-string form.
    /// </summary>
    internal JSONObject FUN_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "SINGLE_CHANCE_3D_REPORT");
        json.AddField("is_filter", filter);
        json.AddField("start_date", startDate);
        json.AddField("end_date", endDate);
        finalJson.AddField("data", json);

        return finalJson;
    }

    /// <summary>
    /// Parameterless overload: empty g_id under SINGLE_CHANCE_3D_CLAIM.
    /// </summary>
    internal JSONObject FUN_CLAIM()
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "SINGLE_CHANCE_3D_CLAIM");
        json.AddField("g_id", "");
        finalJson.AddField("data", json);

        return finalJson;
    }

    /// <summary>
    /// Claim-all under SINGLE_CHANCE_3D_ALL_CLAIM.
    /// </summary>
    internal JSONObject FUN_ALL_CLAIM()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "SINGLE_CHANCE_3D_ALL_CLAIM");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Cancels the row chosen in Fun_GameInfo, reading SelectedRow_DATA_ID at build time.
    /// </summary>
    internal JSONObject FUN_CANCEL_BET()
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "SINGLE_CHANCE_3D_CANCEL_BET");
        json.AddField("g_id", Fun_GameInfo.Inst.SelectedRow_DATA_ID);
        finalJson.AddField("data", json);

        return finalJson;
    }

    /// <summary>
    /// Sends the same SINGLE_CHANCE_3D_CANCEL_BET event as FUN_CANCEL_BET, but g_id comes from
    /// Fun_Manager.Inst.GameID instead of the selected row. Which builder is called decides which
    /// id is cancelled.
    /// </summary>
    internal JSONObject FUN_CANCEL_BET_BUTTON()
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "SINGLE_CHANCE_3D_CANCEL_BET");
        json.AddField("g_id", Fun_Manager.Inst.GameID);
        finalJson.AddField("data", json);

        return finalJson;
    }

    /// <summary>
    /// Auto-claim toggle under SINGLE_CHANCE_3D_AUTO_ON_OFF.
    /// </summary>
    internal JSONObject FUN_AUTO_ON_OFF(bool ac)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "SINGLE_CHANCE_3D_AUTO_ON_OFF");
        json.AddField("auto_claim", ac);
        finalJson.AddField("data", json);

        return finalJson;
    }

    //Ander Bahar
    internal JSONObject ANDAR_BAHAR_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ANDAR_BAHAR_PLACE_BET");
        json.AddField("bet_value", betValue);
        json.AddField("card", PlacedAllCardName);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Andar Bahar repeat bet.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_REPEAT_BET()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "ANDAR_BAHAR_REPEAT_BET");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Andar Bahar game state request.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_GAME_INFO(bool gametype)
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "ANDAR_BAHAR_GAME_INFO");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Andar Bahar close event.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_CLOSE_GAME()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "ANDAR_BAHAR_CLOSE_GAME");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Two-string history overload.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ANDAR_BAHAR_GAME_HISTORY");
        json.AddField("from_date", fromDate);
        json.AddField("to_date", ToDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Two-string report overload. It shares ANDAR_BAHAR_REPORT with the filter form.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_REPORT(string fromDate, string ToDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ANDAR_BAHAR_REPORT");
        json.AddField("from_date", fromDate);
        json.AddField("to_date", ToDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Filter history overload.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ANDAR_BAHAR_GAME_HISTORY");
        json.AddField("is_filter", filter);
        json.AddField("start_date", startDate);
        json.AddField("end_date", endDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Filter report overload.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ANDAR_BAHAR_REPORT");
        json.AddField("is_filter", filter);
        json.AddField("start_date", startDate);
        json.AddField("end_date", endDate);
        finalJson.AddField("data", json);

        return finalJson;
    }

    /// <summary>
    /// Claim with an empty g_id.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_CLAIM()
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ANDAR_BAHAR_CLAIM");
        json.AddField("g_id", "");
        finalJson.AddField("data", json);

        return finalJson;
    }

    /// <summary>
    /// Claim-all with an empty data string.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_ALL_CLAIM()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "ANDAR_BAHAR_ALL_CLAIM");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// g_id is read from UB_GameInfo.Inst.SelectedRow_DATA_ID when the message is built.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_CANCEL_BET()
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ANDAR_BAHAR_CANCEL_BET");
        json.AddField("g_id", UB_GameInfo.Inst.SelectedRow_DATA_ID);
        finalJson.AddField("data", json);

        return finalJson;
    }

    /// <summary>
    /// Same ANDAR_BAHAR_CANCEL_BET event as ANDAR_BAHAR_CANCEL_BET, but g_id is
    /// UB_Manager.Inst.GameID rather than the selected history row. A null UB_Manager.Inst throws
    /// here.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_CANCEL_BET_BUTTON()
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ANDAR_BAHAR_CANCEL_BET");
        json.AddField("g_id", UB_Manager.Inst.GameID);
        finalJson.AddField("data", json);

        return finalJson;
    }


    /// <summary>
    /// Andar Bahar auto-claim toggle.
    /// </summary>
    internal JSONObject ANDAR_BAHAR_AUTO_ON_OFF(bool ac)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "ANDAR_BAHAR_AUTO_ON_OFF");
        json.AddField("auto_claim", ac);
        finalJson.AddField("data", json);

        return finalJson;
    }

    //Lucky Sorat
    internal JSONObject LUCKY_SORAT_PLACE_BET(int betValue, string PlacedAllCardName)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "LUCKY_SORAT_PLACE_BET");
        json.AddField("bet_value", betValue);
        json.AddField("card", PlacedAllCardName);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Lucky Sorat repeat bet.
    /// </summary>
    internal JSONObject LUCKY_SORAT_REPEAT_BET()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "LUCKY_SORAT_REPEAT_BET");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Lucky Sorat ticket claim under its own CLAIM_TICKET event.
    /// </summary>
    internal JSONObject LUCKY_SORAT_CLAIM_TICKET(string ticketID)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "LUCKY_SORAT_CLAIM_TICKET");
        json.AddField("ticketID", ticketID);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Lucky Sorat game state request.
    /// </summary>
    internal JSONObject LUCKY_SORAT_GAME_INFO(bool gametype)
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "LUCKY_SORAT_GAME_INFO");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Lucky Sorat close event.
    /// </summary>
    internal JSONObject LUCKY_SORAT_CLOSE_GAME()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "LUCKY_SORAT_CLOSE_GAME");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Two-string history overload.
    /// </summary>
    internal JSONObject LUCKY_SORAT_GAME_HISTORY(string fromDate, string ToDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "LUCKY_SORAT_GAME_HISTORY");
        json.AddField("from_date", fromDate);
        json.AddField("to_date", ToDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Two-string report overload.
    /// </summary>
    internal JSONObject LUCKY_SORAT_REPORT(string fromDate, string ToDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "LUCKY_SORAT_REPORT");
        json.AddField("from_date", fromDate);
        json.AddField("to_date", ToDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Filter history overload; both dates are always included.
    /// </summary>
    internal JSONObject LUCKY_SORAT_GAME_HISTORY(bool filter, string startDate, string endDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "LUCKY_SORAT_GAME_HISTORY");
        json.AddField("is_filter", filter);
        json.AddField("start_date", startDate);
        json.AddField("end_date", endDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Filter report overload under LUCKY_SORAT_REPORT.
    /// </summary>
    internal JSONObject LUCKY_SORAT_REPORT(bool filter, string startDate, string endDate)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "LUCKY_SORAT_REPORT");
        json.AddField("is_filter", filter);
        json.AddField("start_date", startDate);
        json.AddField("end_date", endDate);
        finalJson.AddField("data", json);

        return finalJson;
    }

    /// <summary>
    /// Claim with an empty g_id.
    /// </summary>
    internal JSONObject LUCKY_SORAT_CLAIM()
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "LUCKY_SORAT_CLAIM");
        json.AddField("g_id", "");
        finalJson.AddField("data", json);

        return finalJson;
    }

    /// <summary>
    /// Lucky Sorat claim-all.
    /// </summary>
    internal JSONObject LUCKY_SORAT_ALL_CLAIM()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "LUCKY_SORAT_ALL_CLAIM");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// g_id comes from Sorat_GameInfo.Inst at build time.
    /// </summary>
    internal JSONObject LUCKY_SORAT_CANCEL_BET()
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "LUCKY_SORAT_CANCEL_BET");
        json.AddField("g_id", Sorat_GameInfo.Inst.SelectedRow_DATA_ID);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Lucky Sorat auto-claim toggle.
    /// </summary>
    internal JSONObject LUCKY_SORAT_AUTO_ON_OFF(bool ac)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "LUCKY_SORAT_AUTO_ON_OFF");
        json.AddField("auto_claim", ac);
        finalJson.AddField("data", json);

        return finalJson;
    }

    //HorseRacing
    internal JSONObject HORSE_RACING_GAME_INFO()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "HORSE_RACING_GAME_INFO");
        finalJson.AddField("data", "");

        return finalJson;
    }

    /// <summary>
    /// Horse racing close event.
    /// </summary>
    internal JSONObject HORSE_RACING_CLOSE_GAME()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "HORSE_RACING_CLOSE_GAME");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Sends HORSE_RACING_CASH_IN with no parameters. No amount is part of this message.
    /// </summary>
    internal JSONObject HORSE_RACING_CASH_IN()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "HORSE_RACING_CASH_IN");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Sends HORSE_RACING_CASH_OUT with no parameters, like CASH_IN.
    /// </summary>
    internal JSONObject HORSE_RACING_CASH_OUT()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "HORSE_RACING_CASH_OUT");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// The only builder with three levels of nesting: data holds card_details, whose single key is
    /// the horse number itself. With horseNo "3" and betvalue "50", the payload is
    /// {"card_details":{"3":50}}. Each call carries one horse, so several horses need several
    /// messages.
    /// </summary>
    internal JSONObject HORSE_RACING_PLACE_BET(string horseNo, string betvalue)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();
        JSONObject card = new JSONObject();

        finalJson.AddField("en", "HORSE_RACING_PLACE_BET");
        // int.Parse throws FormatException for non-numeric text, OverflowException beyond the int
        // range and ArgumentNullException for null. The exception reaches the caller before any
        // message is returned.
        card.AddField(horseNo, int.Parse(betvalue));
        json.AddField("card_details", card);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Requests the joined user list with an empty data string.
    /// </summary>
    internal JSONObject HORSE_RACING_JOINED_USER_LISTS()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "HORSE_RACING_JOINED_USER_LISTS");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Requests the result history with no parameters.
    /// </summary>
    internal JSONObject HORSE_RACING_RESULT_HISTORY()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "HORSE_RACING_RESULT_HISTORY");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// The defaults let it be called with no arguments. That sends is_filter false with both dates
    /// as empty strings, in the same three-key shape as a filtered call.
    /// </summary>
    internal JSONObject HORSE_RACING_GAME_HISTORY(bool filter = false, string startDate = "", string endDate = "")
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "HORSE_RACING_GAME_HISTORY");
        json.AddField("is_filter", filter);
        json.AddField("start_date", startDate);
        json.AddField("end_date", endDate);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Same defaults and payload as HORSE_RACING_GAME_HISTORY, under the report event.
    /// </summary>
    internal JSONObject HORSE_RACING_REPORT(bool filter = false, string startDate = "", string endDate = "")
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "HORSE_RACING_REPORT");
        json.AddField("is_filter", filter);
        json.AddField("start_date", startDate);
        json.AddField("end_date", endDate);
        finalJson.AddField("data", json);

        return finalJson;
    }

    /// <summary>
    /// g_id comes from HR_GameInfo_Manager.Inst.SelectedRow_DATA_ID at build time.
    /// </summary>
    internal JSONObject HORSE_RACING_CANCEL_BET()
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "HORSE_RACING_CANCEL_BET");
        json.AddField("g_id", HR_GameInfo_Manager.Inst.SelectedRow_DATA_ID);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Horse racing claim-all.
    /// </summary>
    internal JSONObject HORSE_RACING_ALL_CLAIM()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "HORSE_RACING_ALL_CLAIM");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Claim with an empty g_id string.
    /// </summary>
    internal JSONObject HORSE_RACING_CLAIM()
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "HORSE_RACING_CLAIM");
        json.AddField("g_id", "");
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Requests trend reports with no parameters.
    /// </summary>
    internal JSONObject HORSE_RACING_TREND_REPORTS()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "HORSE_RACING_TREND_REPORTS");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// Requests the lucky users history with no parameters.
    /// </summary>
    internal JSONObject HORSE_RACING_LUCKY_USERS_HISTORY()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "HORSE_RACING_LUCKY_USERS_HISTORY");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// The event name HORSE_RACING_JACKPORT_USER_LISTS is sent exactly as spelled, so it must match
    /// the receiving name character for character.
    /// </summary>
    internal JSONObject HORSE_RACING_JACKPORT_USER_LISTS()
    {
        JSONObject finalJson = new JSONObject();

        finalJson.AddField("en", "HORSE_RACING_JACKPORT_USER_LISTS");
        finalJson.AddField("data", "");

        return finalJson;
    }
    /// <summary>
    /// page goes out as a JSON number. No lower bound is applied, so 0 or negative pages pass
    /// through as given.
    /// </summary>
    internal JSONObject HORSE_RACING_ONLINE_USERS_HISTORY(int pageNo)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "HORSE_RACING_ONLINE_USERS_HISTORY");
        json.AddField("page", pageNo);
        finalJson.AddField("data", json);

        return finalJson;
    }
    /// <summary>
    /// Builds a chat message from sender and receiver ids, an image id, the text and the action
    /// flag. Only the sender comes from outside the arguments.
    /// </summary>
    internal JSONObject HORSE_RACING_CHAT(string id, string IMG_id, string text, bool action)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "HORSE_RACING_CHAT");
        // The sender id is read from GS.Inst._userData.Id when the message is built. If GS.Inst or
        // _userData is null, this throws NullReferenceException.
        json.AddField("s_id", GS.Inst._userData.Id);
        json.AddField("r_id", id);
        json.AddField("image", IMG_id);
        json.AddField("text", text);
        // action is sent as a JSON boolean under the key send.
        json.AddField("send", action);
        finalJson.AddField("data", json);

        return finalJson;
    }

    /// <summary>
    /// Horse racing auto-claim toggle, using the shared auto_claim key.
    /// </summary>
    internal JSONObject HORSE_RACING_AUTO_ON_OFF(bool ac)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "HORSE_RACING_AUTO_ON_OFF");
        json.AddField("auto_claim", ac);
        finalJson.AddField("data", json);

        return finalJson;
    }

    /// <summary>
    /// The parameter is spelled ticketid, but the payload key is ticketID, the same key every other
    /// ticket claim uses.
    /// </summary>
    internal JSONObject HORSE_RACING_CLAIM_TICKET(string ticketid)
    {
        JSONObject finalJson = new JSONObject();
        JSONObject json = new JSONObject();

        finalJson.AddField("en", "HORSE_RACING_CLAIM_TICKET");
        json.AddField("ticketID", ticketid);
        finalJson.AddField("data", json);

        return finalJson;
    }

}
