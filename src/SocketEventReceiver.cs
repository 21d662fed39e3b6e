/*
 * Routes the messages that SocketHandler raises through OnSocketResponse to the screen, manager or
 * global state they belong to. While the component is enabled, ReceiveData takes each JSON
 * envelope and reads the event name from "en" and the payload from "data". For replies to client
 * requests it also reads the "err" flag and the "msg" text from the envelope itself. One switch
 * maps each event name to calls on a game manager, info panel, history strip, the printing manager
 * or GS.Inst, and some cases load a scene. Several games keep round state across events, such as
 * Take, BetPlaced and Win_wheel_Number, so one event often depends on what an earlier event
 * stored.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;


/// <summary>
/// A MonoBehaviour, so Unity drives its Awake, OnEnable and OnDisable. It keeps no game data of its
/// own apart from the static Inst handle. Everything a message changes is written into other
/// singletons, into GS.Inst, or goes through SceneManager.
/// </summary>
public class SocketEventReceiver : MonoBehaviour
{

    /// <summary>
    /// Assigned in Awake. If more than one instance wakes, the last one to run Awake overwrites it.
    /// The field is never cleared here.
    /// </summary>
    public static SocketEventReceiver Inst;

    /// <summary>
    /// Read again from Casino_Config.Inst on each access, so Casino_Config.Inst must exist before
    /// the first message that parses a field. The characters in the array are removed from both
    /// ends of each field's serialized text before it is parsed or stored.
    /// </summary>
    private char[] trim_char_arr => Casino_Config.Inst.trim_char_arry;

    private void Awake()
    {
        // A plain assignment with no duplicate check: a second SocketEventReceiver would replace
        // the first as Inst, although both would still receive events while enabled.
        Inst = this;
    }

    private void OnEnable()
    {
        // Subscribing here and unsubscribing in OnDisable keep the pair balanced. Unity calls the
        // two alternately, so disabling and re-enabling the object never adds a second ReceiveData
        // to the static event.
        SocketHandler.OnSocketResponse += ReceiveData;
    }

    private void OnDisable()
    {
        // Without this removal the static OnSocketResponse event would keep a reference to this
        // component and call ReceiveData after the object has been disabled or destroyed.
        SocketHandler.OnSocketResponse -= ReceiveData;
    }

    /// <summary>
    /// Handles one message. A case falls into one of three shapes. Broadcast events (INIT_GAME,
    /// GAME_TIMER_START, START_SPIN, WINNER_DECLARE, WIN) go straight to a manager. Replies to
    /// requests (PLACE_BET, CANCEL_BET, CLAIM, CLOSE_GAME and similar) first test "err". List
    /// replies (GAME_HISTORY, REPORT) only forward a non-empty list. Exceptions from bool.Parse,
    /// double.Parse or int.Parse are not caught here and end the call at the failing field, leaving
    /// any assignments made before that point in place.
    /// </summary>
    internal void ReceiveData(JSONObject e)
    {
        // ToString gives the serialized form of the field. If that form carries surrounding double
        // quotes, Trim('"') removes them, leaving the bare name that the case labels compare
        // against.
        string EventN = e.GetField("en").ToString().Trim('"');
        // Read once before the switch. Cases that ignore the payload, such as the empty LOSE
        // cases, never dereference it.
        JSONObject data = e.GetField("data");

        // Logged before the switch, so an event name that no case matches still appears in the
        // log. There is no default case, so such an event has no other effect.
        Debug.Log("event name-----" + EventN);

        // String case labels are compared with ordinal equality, so a label must match the
        // server's event name exactly, letter case and spelling included. The order of the cases
        // has no effect on which one runs.
        switch (EventN)
        {
            #region LOGIN
            //=========================
            //===== LOGIN =====
            //=========================
            case "AppLunchDetails":
                // Error path for the launch reply: stops the loader, shows the server's msg under
                // the LOGIN title, and breaks before any GS field is written. Whatever user data
                // GS already held stays unchanged.
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    PreeLoader.Inst.Stop_Loader();
                    CommenMSG.Inst.MSG("LOGIN", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // Parsed first. If rejoin is missing or is not a boolean literal, the parse throws
                // here and none of the user fields below are stored.
                GS.Inst.Rejoin = bool.Parse(data.GetField("rejoin").ToString().Trim(trim_char_arr));
                GS.Inst._userData.Id = data.GetField("_id").ToString().Trim(trim_char_arr);
                GS.Inst._userData.Name = data.GetField("user_name").ToString().Trim(trim_char_arr);
                // The chips figure is written into TotalChips and then raised by game_winning two
                // lines below.
                GS.Inst._userData.TotalChips = double.Parse(data.GetField("chips").ToString().Trim(trim_char_arr));
                GS.Inst._userData.WonChips = double.Parse(data.GetField("game_winning").ToString().Trim(trim_char_arr));
                // Adds the winnings to the chip balance. For example, chips 500 and game_winning
                // 120 leave TotalChips at 620 and WonChips at 120.
                GS.Inst._userData.TotalChips = GS.Inst._userData.TotalChips + GS.Inst._userData.WonChips;
                GS.Inst._userData.CurrentTableId = data.GetField("table_id").ToString().Trim(trim_char_arr);
                // Either value of Rejoin loads the Home scene. The flag itself stays stored on
                // GS.Inst.
                if (GS.Inst.Rejoin)
                {
                    SceneManager.LoadScene("Home");
                }
                else
                {
                    SceneManager.LoadScene("Home");
                }
                break;

            //========================
            //===== HEART BEAT =====
            //========================
            case "hb":
                // The heartbeat reply marks the socket as running and records that the pong
                // arrived. Its payload is not read.
                SocketHandler.Inst._socketState = SocketState.Running;
                SocketHandler.Inst.isPongReceived = true;
                break;

            #endregion
            // ########################  GLOBAL MSG  ######################
            #region GLOBAL MSG
            //========================
            //===== PASSWORD RESET SUCCESSFUL =====
            //========================
            case "ResetPassword":

                // This case has no err test. It closes the change-password screen, stops the
                // loader, and shows the message taken from data.message rather than from the
                // envelope's msg.
                HomeHendler.Inst.Close_Changepass_SC();
                PreeLoader.Inst.Stop_Loader();
                CommenMSG.Inst.MSG("PASSWORD RESET", data.GetField("message").ToString().Trim(trim_char_arr));

                break;
            //========================
            //===== USER BLOCK =====
            //========================
            case "USER_BLOCK":
                // Acts only when is_block parses as true. A false value ends the case with nothing
                // changed.
                if (bool.Parse(data.GetField("is_block").ToString().Trim(trim_char_arr)))
                {
                    // On the Login scene only the block message is shown. On any other scene the
                    // message is shown and then the scene at build index 1 is loaded.
                    if (SceneManager.GetActiveScene().name == "Login")
                    {
                        CommenMSG.Inst.MSG("USER BLOCK", data.GetField("message").ToString().Trim(trim_char_arr));
                    }
                    else
                    {
                        CommenMSG.Inst.MSG("USER BLOCK", data.GetField("message").ToString().Trim(trim_char_arr));
                        SceneManager.LoadScene(1);
                    }
                }
                break;


            //========================
            //===== UPDATED WALLET ===== 
            //========================
            case "UPDATED_WALLET":
                // Overwrites both balances with the server's figures. Unlike the launch reply,
                // chips goes into TotalChips as sent, with no game_winning added: chips 500 and
                // game_winning 120 give TotalChips 500 and WonChips 120.
                GS.Inst._userData.TotalChips = double.Parse(data.GetField("chips").ToString().Trim(trim_char_arr));
                GS.Inst._userData.WonChips = double.Parse(data.GetField("game_winning").ToString().Trim(trim_char_arr));

                // Only the manager of the active scene is asked to redraw its board text. The
                // else-if chain stops at the first scene name that matches. On a scene outside
                // this list, such as Home or Login, the new values are only stored.
                if (SceneManager.GetActiveScene().name == "16LuckyCards")
                {
                    Lucky16_Manager.Inst.Board_TEXT_DATA_SET();
                }
                else
                if (SceneManager.GetActiveScene().name == "12LuckyCards")
                {
                    Lucky12_Manager.Inst.Board_TEXT_DATA_SET();
                }
                else
                if (SceneManager.GetActiveScene().name == "DoubleChance")
                {
                    DoubleChanceHendler.Inst.Board_TEXT_DATA_SET();
                }
                else
                if (SceneManager.GetActiveScene().name == "Roulate_00")
                {
                    // Roulate_00 and Roulate_0 are separate scene names, each tied to its own
                    // manager type, so the two comparisons must not be merged.
                    Roullate00_Manager.Inst.Board_TEXT_DATA_SET();
                }
                else
                if (SceneManager.GetActiveScene().name == "Roulate_0")
                {
                    Roullate_0_Manager.Inst.Board_TEXT_DATA_SET();
                }
                else
                if (SceneManager.GetActiveScene().name == "Roulate_Mini")
                {
                    Roullate_Mini_Manager.Inst.Board_TEXT_DATA_SET();
                }
                else
                if (SceneManager.GetActiveScene().name == "SpinToWin")
                {
                    Spintowin_Manager.Inst.Board_TEXT_DATA_SET();
                }
                else
                if (SceneManager.GetActiveScene().name == "FunTarget")
                {
                    Fun_Manager.Inst.Board_TEXT_DATA_SET();
                }
                else
                if (SceneManager.GetActiveScene().name == "UndeBahar")
                {
                    UB_Manager.Inst.Board_TEXT_DATA_SET();
                }
                else
                if (SceneManager.GetActiveScene().name == "European_Roullate")
                {
                    EU_Manager.Inst.Board_TEXT_DATA_SET();
                }
                else
                if (SceneManager.GetActiveScene().name == "Sorat")
                {
                    Sorat_Manager.Inst.Board_TEXT_DATA_SET();
                }
                else
                if (SceneManager.GetActiveScene().name == "HorseRacing")
                {
                    // HorseRacing ends the chain. A game scene whose name is not listed here gets
                    // no board refresh when the wallet changes.
                    HR_Manager.Inst.Board_TEXT_DATA_SET();
                }
                break;
            #endregion
            // ########################  LUCKY CARD 16GAME  ######################
            #region LUCKY CARD  16 GAME
            //========================
            //===== LUCKY CARD GAME INFO =====
            //========================
            case "LUCKY_CARD_GAME_INFO":
                // The scene name is stored on GS.Inst before the full game state is handed to
                // JOIN_OLD_GAME. Each game's GAME_INFO case below follows the same two steps with
                // its own scene name and manager, except horse racing.
                GS.Inst.LastScene_name = "16LuckyCards";
                Lucky16_Manager.Inst.JOIN_OLD_GAME(data);
                break;
            //========================
            //===== NEW ROUND START ===== 
            //========================
            case "LUCKY_CARD_INIT_GAME":
                // A new round's payload goes to the manager unchanged. No err test is made on
                // broadcast events like this one.
                Lucky16_Manager.Inst.START_NEW_ROUND(data);
                break;

            //========================
            //===== GAME TIMER START =====
            //========================
            case "LUCKY_CARD_GAME_TIMER_START":
                // The status line is written here, before the timer starts. The same literal text
                // is written for each game's timer-start event.
                Lucky16_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                Lucky16_Manager.Inst.START_MAIN_TIMER(data);
                break;


            //========================
            //===== BET PLACE ===== 
            //========================
            case "LUCKY_CARD_PLACE_BET":
                // err and msg come from the envelope e, not from data. On failure only the error
                // box is shown, and the manager's status line keeps its previous text.
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                Lucky16_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                // Ticket printing runs only when GS.Inst.Print_V is true, and it receives the
                // whole bet payload. With the flag false, a successful bet only updates the status
                // line.
                if (GS.Inst.Print_V)
                {
                    PrintingManager.Instance.GetTicketDataForPrint(data);
                }
                break;

            //========================
            //===== REPEAT BET ===== 
            //========================
            case "LUCKY_CARD_REPEAT_BET":
                // A successful repeat bet needs nothing from this handler. Only a failure is shown
                // to the user.
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                break;

            //========================
            //===== START_SPIN ===== 
            //========================
            case "LUCKY_CARD_START_SPIN":
                // The spin payload is forwarded to the Lucky 16 manager, which drives the spin
                // from it.
                Lucky16_Manager.Inst.START_SPIN(data);
                break;

            //========================
            //=====  WINNER_DECLARE =====
            //========================
            case "LUCKY_CARD_WINNER_DECLARE":
                // Opens the winner display from the declare payload. Unlike the roulette cases, no
                // Take test comes first.
                Lucky16_Manager.Inst.WINNING_SCREEN(data);
                break;

            //========================
            //===== WIN ===== 
            //========================
            case "LUCKY_CARD_WIN":
                // A WIN event for this player goes to CONGO_WINNING with its payload.
                Lucky16_Manager.Inst.CONGO_WINNING(data);
                break;

            //========================
            case "LUCKY_CARD_LOSE":
                // Matched so that the event does nothing beyond the log line above.
                break;

            //========================
            //===== CANCEL BET ===== 
            //========================
            case "LUCKY_CARD_16_CANCEL_BET":
                // The loader is stopped before the err test, so it closes whether the cancel
                // succeeded or failed. Only on success is the game history reloaded through
                // CLICK_GAME_HISTORY.
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                Lucky16_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                break;

            //========================
            //===== CLOSE_GAME ===== 
            //========================
            case "LUCKY_CARD_CLOSE_GAME":
                PreeLoader.Inst.Stop_Loader();

                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // The scene at build index 2 loads only after a successful leave. On error the
                // player stays in the game scene with the message shown.
                SceneManager.LoadScene(2);
                break;

            //========================
            //===== GAME_HISTORY ===== 
            //========================
            case "LUCKY_CARD_16_GAME_HISTORY":
                // On error the message uses the TICKET CLAIM ERROR title, the same title the
                // report and claim cases use.
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // The length of game_lists decides the path. With 0 entries only the loader is
                // stopped; with 1 or more the payload goes to GAME_HISTORY_DATA_SET and this
                // handler leaves the loader alone.
                if (data.GetField("game_lists").Count > 0)
                {
                    Lucky16_GameInfo_Manager.Inst.GAME_HISTORY_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;
            //========================
            //===== LUCKY_CARD_16_REPORT ===== 
            //========================
            case "LUCKY_CARD_16_REPORT":
                // Same shape as the history case above, except that a non-empty list goes to
                // GAME_REPORT_DATA_SET.
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }

                if (data.GetField("game_lists").Count > 0)
                {
                    Lucky16_GameInfo_Manager.Inst.GAME_REPORT_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;
            //========================
            //===== CLAIM TICKET ===== 
            //========================
            case "LUCKY_CARD_16_CLAIM":
                {
                    // The braces give this case its own scope, which is why several claim cases
                    // can each declare a local named Win_Card. The loader stops before the err
                    // test, as in the cancel case.
                    PreeLoader.Inst.Stop_Loader();
                    if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                        break;
                    }
                    // Clearing BetPlaced comes first, then the history list is reloaded and the
                    // win strip is updated from the claim payload.
                    Lucky16_Manager.Inst.BetPlaced = false;
                    Lucky16_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                    // SET_HISTO receives the whole payload, not only the last_win_cards array.
                    Lucky16_CardHistoryManager.Inst.SET_HISTO(data);
                    string Win_Card = data.GetField("last_win_cards")[9].ToString().Trim(trim_char_arr).Split('|')[0];
                    // Resets the two board texts after a claim. Concatenating the int 0 to the
                    // prefix produces the text "WIN : ₹ 0".
                    Lucky16_Manager.Inst.TxtWinChips.text = "WIN : ₹ " + 0;
                    Lucky16_Manager.Inst.TxtPlayChips.text = "0";
                    break;
                }
            //========================
            //===== ALL CLAIM TICKET ===== 
            //========================
            case "LUCKY_CARD_16_ALL_CLAIM":
                // An all-claim reply stops the loader on both outcomes and, on success, only
                // reloads the history list. BetPlaced is not changed in this case.
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                Lucky16_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                break;
            #endregion
            // ########################  Double Chance Game  ######################
            #region Double Chance Game
            //========================
            //===== Double Chance Info =====
            //========================
            case "TRIPLE_GAME_INFO":
                // The Double Chance scene is driven by events named TRIPLE_ and handled by
                // DoubleChanceHendler. Its info panel and win history use the Tripple_ managers.
                GS.Inst.LastScene_name = "DoubleChance";
                DoubleChanceHendler.Inst.JOIN_OLD_GAME(data);
                break;

            //  STRAT SPIN
            case "TRIPLE_START_SPIN":
                // Spin data goes straight to the handler, the same as for the other games.
                DoubleChanceHendler.Inst.START_SPIN(data);
                break;

            //  TRIPLE_GAME_TIMER_START
            case "TRIPLE_GAME_TIMER_START":
                // Same status text and timer hand-off as the Lucky 16 timer case.
                DoubleChanceHendler.Inst.TxtAdminText.text = "Timer Strarted";
                DoubleChanceHendler.Inst.START_MAIN_TIMER(data);
                break;
            
            // TRIPLE_INIT_GAME
            case "TRIPLE_INIT_GAME":
                DoubleChanceHendler.Inst.START_NEW_ROUND(data);
                break;

            //  TRIPLE_CLOSE_GAME
            case "TRIPLE_CLOSE_GAME":
                // Same leave flow as the other games: the loader stops, then either the error is
                // shown or the scene at build index 2 loads.
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                SceneManager.LoadScene(2);
                break;
          
            // TRIPLE_WINNER_DECLARE
            case "TRIPLE_WINNER_DECLARE":
                DoubleChanceHendler.Inst.WINNING_SCREEN(data);
                break;

            //  TRIPLE_WIN
            case "TRIPLE_WIN":
                DoubleChanceHendler.Inst.CONGO_WINNING(data);
                break;

            //  TRIPLE_LOSE
            case "TRIPLE_LOSE":
                // A loss clears Take directly, without reading the payload. Other games parse take
                // from data instead.
                DoubleChanceHendler.Inst.Take = false;
                break;

            //BET PLACE
            case "TRIPLE_PLACE_BET":
                // err and msg are read from the envelope. A successful bet also triggers printing
                // when GS.Inst.Print_V is set.
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                DoubleChanceHendler.Inst.TxtAdminText.text = "Bet successfully placed";
                if (GS.Inst.Print_V)
                {
                    PrintingManager.Instance.GetTicketDataForPrint(data);
                }
                break;

            //   TRIPLE_CLAIM
            case "TRIPLE_CLAIM":
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // A successful claim clears both BetPlaced and Take before the history and board
                // are refreshed.
                DoubleChanceHendler.Inst.BetPlaced = false;
                DoubleChanceHendler.Inst.Take = false;
                Tripple_GameInfoManager.Inst.CLICK_GAME_HISTORY();
                // Only the last_win_cards array is passed here, unlike the other games' SET_HISTO
                // calls, which take the whole payload.
                Tripple_WinHistoryManager.Inst.Playing_History_SET(data.GetField("last_win_cards"));
                // Both totals are parsed from the payload. For example, total_bet 50 and win 180
                // set TotalPlay_Chips to 50 and TotalWin_Chips to 180 before the board redraw.
                DoubleChanceHendler.Inst.TotalPlay_Chips = double.Parse(data.GetField("total_bet").ToString().Trim(trim_char_arr));
                DoubleChanceHendler.Inst.TotalWin_Chips = double.Parse(data.GetField("win").ToString().Trim(trim_char_arr));
                // Redrawn after both totals are stored, so the board shows the claim's figures.
                // SHOW_SPINED_VALUE follows.
                DoubleChanceHendler.Inst.Board_TEXT_DATA_SET();
                DoubleChanceHendler.Inst.SHOW_SPINED_VALUE();
                // These two writes come after the redraw, so TxtWinChips and TxtPlayChips end as
                // "0" whatever the redraw put there.
                DoubleChanceHendler.Inst.TxtWinChips.text = "0";
                DoubleChanceHendler.Inst.TxtPlayChips.text = "0";
                break;

            //   TRIPLE_ALL_CLAIM
            case "TRIPLE_ALL_CLAIM":
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // Unlike the Lucky 16 all-claim, this one also clears BetPlaced before reloading
                // the history.
                DoubleChanceHendler.Inst.BetPlaced = false;
                Tripple_GameInfoManager.Inst.CLICK_GAME_HISTORY();
                break;

            //   TRIPLE_CANCEL_BET
            case "TRIPLE_CANCEL_BET":
                // A cancel reply stops the loader on both outcomes and, on success, reloads the
                // Tripple history list.
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                Tripple_GameInfoManager.Inst.CLICK_GAME_HISTORY();
                break;

            //    GAME INFO
            case "TRIPLE_GAME_HISTORY":
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // An empty game_lists only stops the loader. A non-empty list goes to the Tripple
                // info manager with the loader left alone here.
                if (data.GetField("game_lists").Count > 0)
                {
                    Tripple_GameInfoManager.Inst.GAME_HISTORY_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;

            //   TRIPLE_REPORT
            case "TRIPLE_REPORT":
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // The report path checks game_lists the same way but calls GAME_REPORT_DATA_SET.
                if (data.GetField("game_lists").Count > 0)
                {
                    Tripple_GameInfoManager.Inst.GAME_REPORT_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;
            #endregion
            // ########################  Lucky Card 12 Game  ######################
            #region Lucky Card 12 Game

            //========================
            //==== LUCKY CARD GAME INFO ========================
            case "LUCKY_CARD_12_GAME_INFO":
                // Lucky 12 uses the LUCKY_CARD_12_ event prefix and keeps the same join steps as
                // Lucky 16, storing 12LuckyCards as the last scene.
                GS.Inst.LastScene_name = "12LuckyCards";
                Lucky12_Manager.Inst.JOIN_OLD_GAME(data);

                break;

            //========================
            case "LUCKY_CARD_12_INIT_GAME":
                // New-round payload forwarded unchanged to the Lucky 12 manager.
                Lucky12_Manager.Inst.START_NEW_ROUND(data);
                break;

            //===== GAME TIMER START ===== 
            //========================
            case "LUCKY_CARD_12_GAME_TIMER_START":
                // Status text and timer start, in the same order as the other games.
                Lucky12_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                Lucky12_Manager.Inst.START_MAIN_TIMER(data);
                break;

            //========================
            case "LUCKY_CARD_12_PLACE_BET":
                // A bet failure is shown from the envelope's msg. On success the status line is
                // updated and the ticket printed if Print_V is set.
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                Lucky12_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                if (GS.Inst.Print_V)
                {
                    PrintingManager.Instance.GetTicketDataForPrint(data);
                }
                break;

            //========================
            case "LUCKY_CARD_12_REPEAT_BET":
                // Only a failed repeat bet is acted on.
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                break;

            //========================
            //===== START_SPIN ===== 
            //========================
            case "LUCKY_CARD_12_START_SPIN":
                // The spin payload goes to the Lucky 12 manager.
                Lucky12_Manager.Inst.START_SPIN(data);
                break;

            //========================
            //=====  WINNER_DECLARE ===== 
            //========================
            case "LUCKY_CARD_12_WINNER_DECLARE":
                // The winner display opens with no Take test, as in Lucky 16.
                Lucky12_Manager.Inst.WINNING_SCREEN(data);
                break;

            //========================
            //===== WIN ===== 
            //========================
            case "LUCKY_CARD_12_WIN":
                Lucky12_Manager.Inst.CONGO_WINNING(data);
                break;

            //========================
            case "LUCKY_CARD_12_LOSE":
                // Matched only so that nothing happens beyond the log line.
                break;

            //========================
            //===== CANCEL BET ===== 
            //========================
            case "LUCKY_CARD_12_CANCEL_BET":
                // The loader stops first, so it closes on both outcomes. A successful cancel
                // reloads the Lucky 12 history.
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                Lucky12_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                break;

            //========================
            //===== CLOSE_GAME ===== 
            //========================
            case "LUCKY_CARD_12_CLOSE_GAME":
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // Build index 2 loads only when err is false.
                SceneManager.LoadScene(2);
                break;

            //========================
            //===== GAME_HISTORY ===== 
            //========================
            case "LUCKY_CARD_12_GAME_HISTORY":
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // With 0 entries only the loader stops. Otherwise the list goes to the Lucky 12
                // info manager.
                if (data.GetField("game_lists").Count > 0)
                {
                    Lucky12_GameInfo_Manager.Inst.GAME_HISTORY_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;
            //========================
            //===== LUCKY_CARD_12_REPORT ===== 
            //========================
            case "LUCKY_CARD_12_REPORT":
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }

                // Report lists follow the same empty-or-forward rule.
                if (data.GetField("game_lists").Count > 0)
                {
                    Lucky12_GameInfo_Manager.Inst.GAME_REPORT_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;
            //========================
            //===== CLAIM TICKET ===== 
            //========================
            case "LUCKY_CARD_12_CLAIM":
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // The Lucky 12 claim only clears BetPlaced and reloads the history. It does not
                // touch the win strip or the board texts, unlike the Lucky 16 claim.
                Lucky12_Manager.Inst.BetPlaced = false;
                Lucky12_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                break;
            //========================
            //===== ALL CLAIM TICKET ===== 
            //========================
            case "LUCKY_CARD_12_ALL_CLAIM":
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // The all-claim also clears BetPlaced here.
                Lucky12_Manager.Inst.BetPlaced = false;
                Lucky12_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                break;
            #endregion

            // ########################  Roulate_00 Game  ######################
            #region Roulate_00 Game

            //========================
            //===== Roulate Info ===== 

            case "ROULETTE_GAME_INFO":
                // Roulette events with no ZERO in the name drive the Roulate_00 scene through
                // Roullate00_Manager.
                GS.Inst.LastScene_name = "Roulate_00";
                Roullate00_Manager.Inst.JOIN_OLD_GAME(data);
                break;


            //========================
            case "ROULETTE_INIT_GAME":
                // New-round payload forwarded unchanged.
                Roullate00_Manager.Inst.START_NEW_ROUND(data);
                break;

            //===== GAME TIMER START ===== 
            //========================
            case "ROULETTE_GAME_TIMER_START":
                // Status text first, then the main timer starts from the payload.
                Roullate00_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                Roullate00_Manager.Inst.START_MAIN_TIMER(data);
                break;

            //========================
            case "ROULETTE_PLACE_BET":
                // Same bet-reply shape: the envelope's err decides between an error box and the
                // success text with optional printing.
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                Roullate00_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                if (GS.Inst.Print_V)
                {
                    PrintingManager.Instance.GetTicketDataForPrint(data);
                }
                break;

            //========================
            case "ROULETTE_REPEAT_BET":
                // A repeat-bet failure is shown; success needs no handling.
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                break;

            //========================
            //===== START_SPIN ===== 
            //========================
            case "ROULETTE_START_SPIN":
                // The spin payload goes to the Roulate_00 manager.
                Roullate00_Manager.Inst.START_SPIN(data);
                break;

            //========================
            //=====  WINNER_DECLARE ===== 
            //========================
            case "ROULETTE_WINNER_DECLARE":
                // Take comes from an earlier ROULETTE_LOSE or ROULETTE_CLAIM. When it is false,
                // the result ball is first moved to Win_wheel_Number, the number the last claim
                // stored, and then the winning screen opens. When it is true, only the winning
                // screen runs.
                if (!Roullate00_Manager.Inst.Take)
                {
                    Roullate00_Result_Spinner.Inst.ResultBallSwap(Roullate00_Manager.Inst.Win_wheel_Number);
                }
                Roullate00_Manager.Inst.WINNING_SCREEN(data);
                break;

            //========================
            //===== WIN ===== 
            //========================
            case "ROULETTE_WIN":
                // Win payload forwarded to CONGO_WINNING.
                Roullate00_Manager.Inst.CONGO_WINNING(data);
                break;

            //========================
            case "ROULETTE_LOSE":
                // Stores take from the payload so that the next WINNER_DECLARE can read it. A
                // value that is not a boolean literal makes bool.Parse throw.
                Roullate00_Manager.Inst.Take = bool.Parse(data.GetField("take").ToString().Trim(trim_char_arr));
                break;

            //========================
            //===== CANCEL BET ===== 
            //========================
            case "ROULETTE_CANCEL_BET":
                // The loader stops on both outcomes. A successful cancel reloads the roulette
                // history.
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                Roullate00_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                break;

            //========================
            //===== CLOSE_GAME ===== 
            //========================
            case "ROULETTE_CLOSE_GAME":
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // The scene at build index 2 loads after a successful leave.
                SceneManager.LoadScene(2);
                break;

            //========================
            //===== GAME_HISTORY ===== 
            //========================
            case "ROULETTE_GAME_HISTORY":
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // This history case tests the info panel's scale instead of the list length. A
                // positive x scale forwards the payload; a zero or negative scale only stops the
                // loader. The game_lists count is not checked here, unlike the report case below.
                if (Roullate00_GameInfo_Manager.Inst.transform.localScale.x > 0)
                {
                    Roullate00_GameInfo_Manager.Inst.GAME_HISTORY_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;
            //========================
            //===== ROULETTE_REPORT ===== 
            //========================
            case "ROULETTE_REPORT":
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // Report replies still use the game_lists count: 0 entries only stop the loader.
                if (data.GetField("game_lists").Count > 0)
                {
                    Roullate00_GameInfo_Manager.Inst.GAME_REPORT_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;
            //========================
            //===== CLAIM TICKET ===== 
            //========================
            case "ROULETTE_CLAIM":
                {
                    PreeLoader.Inst.Stop_Loader();
                    if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                        break;
                    }
                    // A successful claim clears BetPlaced and stores take before the history and
                    // ball are updated.
                    Roullate00_Manager.Inst.BetPlaced = false;
                    Roullate00_Manager.Inst.Take = bool.Parse(data.GetField("take").ToString().Trim(trim_char_arr));
                    Roullate00_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                    // The number history strip receives the whole payload.
                    Roullate00_NumberHistory_Manager.Inst.SET_HISTO(data);
                    // Takes element 9 (the tenth) of last_win_cards and keeps the part before the
                    // first '|'. A value serialized as 17|x yields 17, and a value without '|' is
                    // kept whole. The array needs at least ten entries.
                    string Win_Card = data.GetField("last_win_cards")[9].ToString().Trim(trim_char_arr).Split('|')[0];
                    // Stored on the manager so that a later WINNER_DECLARE with Take false can
                    // move the ball to the same number. The next line moves it right away.
                    Roullate00_Manager.Inst.Win_wheel_Number = Win_Card;
                    Roullate00_Result_Spinner.Inst.ResultBallSwap(Win_Card);
                    // Board texts are reset to plain "0" here, without the WIN prefix that the
                    // other roulette claims use.
                    Roullate00_Manager.Inst.TxtWinChips.text = "0";
                    Roullate00_Manager.Inst.TxtPlayChips.text = "0";
                    break;
                }
            //========================
            //===== ALL CLAIM TICKET ===== 
            //========================
            case "ROULETTE_ALL_CLAIM":
                // The all-claim reply only reloads the history on success. BetPlaced and the board
                // texts are left as they are.
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                Roullate00_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                break;
            #endregion

            // ########################  Roulate 0  ######################
            #region Roulate 0

            //========================
            //=== ROULETTE_ZERO_GAME_INFO ==============
            case "ROULETTE_ZERO_GAME_INFO":
                // Events named ROULETTE_ZERO_ drive the Roulate_0 scene through
                // Roullate_0_Manager.
                GS.Inst.LastScene_name = "Roulate_0";
                Roullate_0_Manager.Inst.JOIN_OLD_GAME(data);

                break;


            case "ROULETTE_ZERO_INIT_GAME":
                // New-round payload forwarded unchanged.
                Roullate_0_Manager.Inst.START_NEW_ROUND(data);
                break;

            //===== GAME TIMER START =====
            case "ROULETTE_ZERO_GAME_TIMER_START":
                // Status text, then the main timer from the payload.
                Roullate_0_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                Roullate_0_Manager.Inst.START_MAIN_TIMER(data);
                break;

            case "ROULETTE_ZERO_PLACE_BET":
                // Bet reply: an error box on err, otherwise the success text and optional ticket
                // printing.
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                Roullate_0_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                if (GS.Inst.Print_V)
                {
                    PrintingManager.Instance.GetTicketDataForPrint(data);
                }
                break;

            case "ROULETTE_ZERO_REPEAT_BET":
                // Only a repeat-bet failure is shown.
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                break;

            //===== START_SPIN =====
            case "ROULETTE_ZERO_START_SPIN":
                // The spin payload goes to the Roulate_0 manager.
                Roullate_0_Manager.Inst.START_SPIN(data);
                break;

            case "ROULETTE_ZERO_WINNER_DECLARE":
                // Unlike Roulate_00, no Take test or ball move comes before the winning screen
                // here.
                Roullate_0_Manager.Inst.WINNING_SCREEN(data);
                break;

            //===== WIN ===== 
            case "ROULETTE_ZERO_WIN":
                // Win payload forwarded to CONGO_WINNING.
                Roullate_0_Manager.Inst.CONGO_WINNING(data);
                break;

            case "ROULETTE_ZERO_LOSE":
                // Stores take from the payload on the Roulate_0 manager. The event name ends in
                // LOSE here.
                Roullate_0_Manager.Inst.Take = bool.Parse(data.GetField("take").ToString().Trim(trim_char_arr));
                break;

            //===== CANCEL BET =====
            case "ROULETTE_ZERO_CANCEL_BET":
                // The loader stops on both outcomes; a successful cancel reloads the history.
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                Roullate_0_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                break;

            //===== CLOSE_GAME =====
            case "ROULETTE_ZERO_CLOSE_GAME":
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // Build index 2 loads only after a successful leave.
                SceneManager.LoadScene(2);
                break;

            //===== GAME_HISTORY =====
            case "ROULETTE_ZERO_GAME_HISTORY":
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // As with Roulate_00, a positive x scale on the info panel decides whether the
                // history is forwarded or only the loader is stopped.
                if (Roullate_0_GameInfo_Manager.Inst.transform.localScale.x > 0)
                {
                    Roullate_0_GameInfo_Manager.Inst.GAME_HISTORY_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;
            //===== ROULETTE_REPORT =====
            case "ROULETTE_ZERO_REPORT":
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // Report replies use the game_lists count instead of the panel scale.
                if (data.GetField("game_lists").Count > 0)
                {
                    Roullate_0_GameInfo_Manager.Inst.GAME_REPORT_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;
            //===== CLAIM TICKET =====
            case "ROULETTE_ZERO_CLAIM":
                {
                    PreeLoader.Inst.Stop_Loader();
                    if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                        break;
                    }
                    // A claim clears BetPlaced and stores take, then refreshes the history list
                    // and the ten-card strip.
                    Roullate_0_Manager.Inst.BetPlaced = false;
                    Roullate_0_Manager.Inst.Take = bool.Parse(data.GetField("take").ToString().Trim(trim_char_arr));
                    Roullate_0_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                    Roullate_0_10Card_History.Inst.SET_HISTO(data);
                    // Same element-9 split as Roulate_00. The number is stored in
                    // Win_wheel_Number, but no ResultBallSwap call follows in this game.
                    string Win_Card = data.GetField("last_win_cards")[9].ToString().Trim(trim_char_arr).Split('|')[0];
                    Roullate_0_Manager.Inst.Win_wheel_Number = Win_Card;
                    // Win text becomes "WIN : ₹ 0" because the int 0 is appended to the prefix.
                    Roullate_0_Manager.Inst.TxtWinChips.text = "WIN : ₹ " + 0;
                    Roullate_0_Manager.Inst.TxtPlayChips.text = "0";
                    break;
                }
            //===== ALL CLAIM TICKET =====
            case "ROULETTE_ZERO_ALL_CLAIM":
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                Roullate_0_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                // The all-claim resets both board texts to plain "0" after the history reload. The
                // single claim above uses the WIN prefix instead.
                Roullate_0_Manager.Inst.TxtWinChips.text = "0";
                Roullate_0_Manager.Inst.TxtPlayChips.text = "0";

                break;
            #endregion

            // ########################  Roulate 002 MINI Game  ######################
            #region Roulate_002_MINI Game

            //========================
            //=== ROULETTE_ZERO_3D_GAME_INFO ==============
            case "ROULETTE_ZERO_3D_GAME_INFO":
                // Events named ROULETTE_ZERO_3D_ belong to the Roulate_Mini scene and its manager,
                // not to the Roulate_0 handlers.
                GS.Inst.LastScene_name = "Roulate_Mini";
                Roullate_Mini_Manager.Inst.JOIN_OLD_GAME(data);
                break;

            case "ROULETTE_ZERO_3D_INIT_GAME":
                // New-round payload forwarded unchanged.
                Roullate_Mini_Manager.Inst.START_NEW_ROUND(data);
                break;

            //===== GAME TIMER START =====
            case "ROULETTE_ZERO_3D_GAME_TIMER_START":
                // Status text, then the main timer from the payload.
                Roullate_Mini_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                Roullate_Mini_Manager.Inst.START_MAIN_TIMER(data);
                break;

            case "ROULETTE_ZERO_3D_PLACE_BET":
                // Bet reply: an error box on err, otherwise the success text and printing when
                // Print_V is set.
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                Roullate_Mini_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                if (GS.Inst.Print_V)
                {
                    PrintingManager.Instance.GetTicketDataForPrint(data);
                }
                break;

            case "ROULETTE_ZERO_3D_REPEAT_BET":
                // Only a failed repeat bet produces output.
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                break;

            //===== START_SPIN =====
            case "ROULETTE_ZERO_3D_START_SPIN":
                // The spin payload goes to the Mini manager.
                Roullate_Mini_Manager.Inst.START_SPIN(data);
                break;

            case "ROULETTE_ZERO_3D_WINNER_DECLARE":
                // The winning screen opens without a Take test here.
                Roullate_Mini_Manager.Inst.WINNING_SCREEN(data);
                break;

            //===== WIN =====
            case "ROULETTE_ZERO_3D_WIN":
                // Win payload forwarded to CONGO_WINNING.
                Roullate_Mini_Manager.Inst.CONGO_WINNING(data);
                break;

            // This label ends in LOSS, not LOSE as in the two roulette sections above. It has to
            // match the server's name exactly for take to be stored.
            case "ROULETTE_ZERO_3D_LOSS":
                Roullate_Mini_Manager.Inst.Take = bool.Parse(data.GetField("take").ToString().Trim(trim_char_arr));
                break;


            //===== CANCEL BET =====
            case "ROULETTE_ZERO_3D_CANCEL_BET":
                // The loader stops on both outcomes; a successful cancel reloads the Mini history.
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                Roullate_Mini_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                break;

            //===== CLOSE_GAME =====
            case "ROULETTE_ZERO_3D_CLOSE_GAME":
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // Build index 2 loads after a successful leave.
                SceneManager.LoadScene(2);
                break;

            //===== GAME_HISTORY =====
            case "ROULETTE_ZERO_3D_GAME_HISTORY":
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // Panel scale gates the history data, as in the other roulette games.
                if (Roullate_Mini_GameInfo_Manager.Inst.transform.localScale.x > 0)
                {
                    Roullate_Mini_GameInfo_Manager.Inst.GAME_HISTORY_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;
            //===== ROULETTE_REPORT =====
            case "ROULETTE_ZERO_3D_REPORT":
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }

                // Report data is forwarded only when game_lists has entries.
                if (data.GetField("game_lists").Count > 0)
                {
                    Roullate_Mini_GameInfo_Manager.Inst.GAME_REPORT_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;
            //===== CLAIM TICKET =====
            case "ROULETTE_ZERO_3D_CLAIM":
                {
                    PreeLoader.Inst.Stop_Loader();
                    if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                        break;
                    }

                    // Clears BetPlaced and stores take before refreshing the history list and the
                    // ten-card strip.
                    Roullate_Mini_Manager.Inst.BetPlaced = false;
                    Roullate_Mini_Manager.Inst.Take = bool.Parse(data.GetField("take").ToString().Trim(trim_char_arr));
                    Roullate_Mini_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                    Roullate_Mini_10CardHiistory.Inst.SET_HISTO(data);
                    // Element 9 of last_win_cards, cut at the first '|', becomes the win number.
                    // It is stored on the manager and then passed to the Mini result spinner to
                    // place the ball.
                    string Win_Card = data.GetField("last_win_cards")[9].ToString().Trim(trim_char_arr).Split('|')[0];
                    Roullate_Mini_Manager.Inst.Win_wheel_Number = Win_Card;
                    Roullate_Mini_ResultSpinner.Inst.ResultBallSwap(Win_Card);
                    // Win text becomes "WIN : ₹ 0" and the play text "0".
                    Roullate_Mini_Manager.Inst.TxtWinChips.text = "WIN : ₹ " + 0;
                    Roullate_Mini_Manager.Inst.TxtPlayChips.text = "0";
                    break;
                }
            //===== ALL CLAIM TICKET =====
            case "ROULETTE_ZERO_3D_ALL_CLAIM":
                // A successful all-claim only reloads the history list.
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                Roullate_Mini_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                break;
            #endregion

            // ########################  European Roulate 001  ######################
            #region European Roulate 001

            //========================
            //=== ROULETTE_EUROPEAN_GAME_INFO ==============
            case "ROULETTE_EUROPEAN_GAME_INFO":
                // Events named ROULETTE_EUROPEAN_ drive the European_Roullate scene through
                // EU_Manager.
                GS.Inst.LastScene_name = "European_Roullate";
                EU_Manager.Inst.JOIN_OLD_GAME(data);
                break;

            case "ROULETTE_EUROPEAN_INIT_GAME":
                // New-round payload forwarded unchanged.
                EU_Manager.Inst.START_NEW_ROUND(data);
                break;

            //===== GAME TIMER START =====
            case "ROULETTE_EUROPEAN_GAME_TIMER_START":
                // Status text, then the main timer from the payload.
                EU_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                EU_Manager.Inst.START_MAIN_TIMER(data);
                break;

            case "ROULETTE_EUROPEAN_PLACE_BET":
                // Bet reply: an error box on err, otherwise the success text and optional ticket
                // printing.
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                EU_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                if (GS.Inst.Print_V)
                {
                    PrintingManager.Instance.GetTicketDataForPrint(data);
                }
                break;

            case "ROULETTE_EUROPEAN_REPEAT_BET":
                // Only a failed repeat bet is shown.
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                break;

            //===== START_SPIN =====
            case "ROULETTE_EUROPEAN_START_SPIN":
                // The spin payload goes to EU_Manager.
                EU_Manager.Inst.START_SPIN(data);
                break;

            case "ROULETTE_EUROPEAN_WINNER_DECLARE":
                // The winning screen opens with no Take test.
                EU_Manager.Inst.WINNING_SCREEN(data);
                break;

            //===== WIN =====

            case "ROULETTE_EUROPEAN_WIN":
                // Win payload forwarded to CONGO_WINNING.
                EU_Manager.Inst.CONGO_WINNING(data);
                break;

            case "ROULETTE_EUROPEAN_LOSS":
                // Stores take from the payload. This label also ends in LOSS.
                EU_Manager.Inst.Take = bool.Parse(data.GetField("take").ToString().Trim(trim_char_arr));
                break;


            //===== CANCEL BET =====
            case "ROULETTE_EUROPEAN_CANCEL_BET":
                // The loader stops on both outcomes; a successful cancel reloads the history
                // through EU_GameInfo.
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                EU_GameInfo.Inst.CLICK_GAME_HISTORY();
                break;

            //===== CLOSE_GAME =====
            case "ROULETTE_EUROPEAN_CLOSE_GAME":
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // Build index 2 loads only when err is false.
                SceneManager.LoadScene(2);
                break;

            //===== GAME_HISTORY =====
            case "ROULETTE_EUROPEAN_GAME_HISTORY":
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // The EU_GameInfo panel's x scale gates the history data in the same way as the
                // other roulette games.
                if (EU_GameInfo.Inst.transform.localScale.x > 0)
                {
                    EU_GameInfo.Inst.GAME_HISTORY_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;
            //===== ROULETTE_REPORT =====
            case "ROULETTE_EUROPEAN_REPORT":
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }

                // Report data is forwarded only when game_lists is non-empty.
                if (data.GetField("game_lists").Count > 0)
                {
                    EU_GameInfo.Inst.GAME_REPORT_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;
            //===== CLAIM TICKET =====
            case "ROULETTE_EUROPEAN_CLAIM":
                {
                    PreeLoader.Inst.Stop_Loader();
                    if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                        break;
                    }

                    // Clears BetPlaced, stores take, reloads the history and refreshes the
                    // ten-card strip from the whole payload.
                    EU_Manager.Inst.BetPlaced = false;
                    EU_Manager.Inst.Take = bool.Parse(data.GetField("take").ToString().Trim(trim_char_arr));
                    EU_GameInfo.Inst.CLICK_GAME_HISTORY();
                    EU_10Card_History.Inst.SET_HISTO(data);
                    string Win_Card = data.GetField("last_win_cards")[9].ToString().Trim(trim_char_arr).Split('|')[0];
                    // The win text is reset with the WIN prefix; no win number is stored on the
                    // manager in this game.
                    EU_Manager.Inst.TxtWinChips.text = "WIN : ₹ " + 0;
                    EU_Manager.Inst.TxtPlayChips.text = "0";
                    break;
                }
            //===== ALL CLAIM TICKET =====
            case "ROULETTE_EUROPEAN_ALL_CLAIM":
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                EU_GameInfo.Inst.CLICK_GAME_HISTORY();
                // After a successful all-claim both board texts become plain "0".
                EU_Manager.Inst.TxtWinChips.text = "0";
                EU_Manager.Inst.TxtPlayChips.text = "0";

                break;
            #endregion
            // ########################  SPIN TO WIN  ######################
            #region SPIN TO WIN

            //========================
            //=== SPINTOWIN_GAME_INFO ============== 
            case "SINGLE_CHANCE_GAME_INFO":
                // Events named SINGLE_CHANCE_ drive the SpinToWin scene through Spintowin_Manager.
                GS.Inst.LastScene_name = "SpinToWin";
                Spintowin_Manager.Inst.JOIN_OLD_GAME(data);

                break;


            case "SINGLE_CHANCE_INIT_GAME":
                // New-round payload forwarded unchanged.
                Spintowin_Manager.Inst.START_NEW_ROUND(data);
                break;

            //===== GAME TIMER START ===== 
            case "SINGLE_CHANCE_GAME_TIMER_START":
                // Status text, then the main timer from the payload.
                Spintowin_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                Spintowin_Manager.Inst.START_MAIN_TIMER(data);
                break;

            case "SINGLE_CHANCE_PLACE_BET":
                // Bet reply: an error box on err, otherwise the success text and optional ticket
                // printing.
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                Spintowin_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                if (GS.Inst.Print_V)
                {
                    PrintingManager.Instance.GetTicketDataForPrint(data);
                }

                break;

            case "SINGLE_CHANCE_REPEAT_BET":
                // Only a failed repeat bet is acted on.
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                break;

            //===== START_SPIN ===== 
            case "SINGLE_CHANCE_START_SPIN":
                // The spin payload goes to the SpinToWin manager.
                Spintowin_Manager.Inst.START_SPIN(data);
                break;

            case "SINGLE_CHANCE_WINNER_DECLARE":
                // The winning screen opens without any Take test.
                Spintowin_Manager.Inst.WINNING_SCREEN(data);
                break;

            //===== WIN ===== 
            case "SINGLE_CHANCE_WIN":
                // Selects the claim-ticket input field before the win is shown. Selecting it makes
                // it the active control, so text typed next goes into that field.
                Spintowin_ScanTicket.Inst.Input_Claim_Ticket.Select();
                Spintowin_Manager.Inst.CONGO_WINNING(data);

                break;

            case "SINGLE_CHANCE_LOSS":
                // Matched so that a loss does nothing beyond the log line.
                break;

            //===== CANCEL BET ===== 
            case "SINGLE_CHANCE_CANCEL_BET":
                // The loader stops on both outcomes; a successful cancel reloads the SpinToWin
                // history.
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                Spintowin_GameInfo.Inst.CLICK_GAME_HISTORY();
                break;

            //===== CLOSE_GAME ===== 
            case "SINGLE_CHANCE_CLOSE_GAME":
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // Build index 2 loads after a successful leave.
                SceneManager.LoadScene(2);
                break;

            //===== GAME_HISTORY ===== 
            case "SINGLE_CHANCE_GAME_HISTORY":
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // With 0 entries only the loader stops. Otherwise the list goes to
                // Spintowin_GameInfo.
                if (data.GetField("game_lists").Count > 0)
                {
                    Spintowin_GameInfo.Inst.GAME_HISTORY_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;
            //===== SINGLE_CHANCE_REPORT ===== 
            case "SINGLE_CHANCE_REPORT":
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // Report replies use the same empty-or-forward rule.
                if (data.GetField("game_lists").Count > 0)
                {
                    Spintowin_GameInfo.Inst.GAME_REPORT_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;

            //===== CLAIM TICKET ===== BATCH CLAIM CARD
            case "SINGLE_CHANCE_CLAIM":
                {
                    PreeLoader.Inst.Stop_Loader();
                    if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                        break;
                    }
                    // The claim payload is shown through CONGO_WINNING first. After that BetPlaced
                    // and Take are cleared, whatever take value the payload holds, and the history
                    // and strip are refreshed.
                    Spintowin_Manager.Inst.CONGO_WINNING(data);
                    Spintowin_Manager.Inst.BetPlaced = false;
                    Spintowin_Manager.Inst.Take = false;
                    Spintowin_GameInfo.Inst.CLICK_GAME_HISTORY();
                    Spintowin_History.Inst.SET_HISTO(data);
                    string Win_Card = data.GetField("last_win_cards")[9].ToString().Trim(trim_char_arr).Split('|')[0];
                    // Board texts are reset after the history update: "WIN : ₹ 0" and "0".
                    Spintowin_Manager.Inst.TxtWinChips.text = "WIN : ₹ " + 0;
                    Spintowin_Manager.Inst.TxtPlayChips.text = "0";
                    break;
                }
            //===== CLAIM TICKET ===== 
            case "SINGLE_CHANCE_CLAIM_TICKET":
                // The single-ticket claim shows the win and clears BetPlaced but, unlike
                // SINGLE_CHANCE_CLAIM, leaves Take, the history list and the win strip unchanged.
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                Spintowin_Manager.Inst.CONGO_WINNING(data);
                Spintowin_Manager.Inst.BetPlaced = false;
                Spintowin_Manager.Inst.TxtWinChips.text = "WIN : ₹ " + 0;
                Spintowin_Manager.Inst.TxtPlayChips.text = "0";
                break;
            //===== ALL CLAIM TICKET ===== 
            case "SINGLE_CHANCE_ALL_CLAIM":
                // A successful all-claim only reloads the history list.
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                Spintowin_GameInfo.Inst.CLICK_GAME_HISTORY();
                break;

            #endregion
            // ########################  Fun Target  ######################
            #region Fun Target

            //========================
            //=== SINGLE_CHANCE_3D_GAME_INFO ============== 
            case "SINGLE_CHANCE_3D_GAME_INFO":
                // Events named SINGLE_CHANCE_3D_ drive the FunTarget scene through Fun_Manager.
                GS.Inst.LastScene_name = "FunTarget";
                Fun_Manager.Inst.JOIN_OLD_GAME(data);
                break;

            case "SINGLE_CHANCE_3D_INIT_GAME":
                // New-round payload forwarded unchanged.
                Fun_Manager.Inst.START_NEW_ROUND(data);
                break;

            //===== GAME TIMER START ===== 
            case "SINGLE_CHANCE_3D_GAME_TIMER_START":
                // Status text, then the main timer from the payload.
                Fun_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                Fun_Manager.Inst.START_MAIN_TIMER(data);
                break;

            case "SINGLE_CHANCE_3D_PLACE_BET":
                // Bet reply: an error box on err, otherwise the success text and optional ticket
                // printing.
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                Fun_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                if (GS.Inst.Print_V)
                {
                    PrintingManager.Instance.GetTicketDataForPrint(data);
                }
                break;

            case "SINGLE_CHANCE_3D_REPEAT_BET":
                // Only a failed repeat bet is shown.
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                break;

            //===== START_SPIN ===== 
            case "SINGLE_CHANCE_3D_START_SPIN":
                // The spin payload goes to the FunTarget manager.
                Fun_Manager.Inst.START_SPIN(data);
                break;

            case "SINGLE_CHANCE_3D_WINNER_DECLARE":
                // When Take is false, the win text is set to the manager's Win_Number string
                // before the winning screen opens. When Take is true, the text is left as it was.
                if (!Fun_Manager.Inst.Take)
                {
                    Fun_Manager.Inst.TxtWinChips.text = Fun_Manager.Inst.Win_Number;
                }
                Fun_Manager.Inst.WINNING_SCREEN(data);
                break;

            //===== WIN ===== 
            case "SINGLE_CHANCE_3D_WIN":
                // Win payload forwarded to CONGO_WINNING.
                Fun_Manager.Inst.CONGO_WINNING(data);
                break;

            case "SINGLE_CHANCE_3D_LOSS":
                // Matched so that a loss does nothing beyond the log line. Take is not changed by
                // this event in this game.
                break;


            //===== CANCEL BET ===== 
            case "SINGLE_CHANCE_3D_CANCEL_BET":
                // The loader stops on both outcomes; a successful cancel reloads the history.
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                Fun_GameInfo.Inst.CLICK_GAME_HISTORY();
                break;

            //===== CLOSE_GAME ===== 
            case "SINGLE_CHANCE_3D_CLOSE_GAME":
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // Build index 2 loads only after a successful leave.
                SceneManager.LoadScene(2);
                break;

            //===== GAME_HISTORY ===== 
            case "SINGLE_CHANCE_3D_GAME_HISTORY":
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // With 0 entries only the loader stops. Otherwise the list goes to Fun_GameInfo.
                if (data.GetField("game_lists").Count > 0)
                {
                    Fun_GameInfo.Inst.GAME_HISTORY_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;
            //===== SINGLE_CHANCE_3D_REPORT ===== 
            case "SINGLE_CHANCE_3D_REPORT":
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }

                // Report data is forwarded only when game_lists has entries.
                if (data.GetField("game_lists").Count > 0)
                {
                    Fun_GameInfo.Inst.GAME_REPORT_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;
            //===== CLAIM TICKET ===== 
            case "SINGLE_CHANCE_3D_CLAIM":
                {
                    PreeLoader.Inst.Stop_Loader();
                    if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                        break;
                    }

                    // Clears BetPlaced and stores take from the payload. That take value decides
                    // whether the next WINNER_DECLARE writes Win_Number into the win text.
                    Fun_Manager.Inst.BetPlaced = false;
                    Fun_Manager.Inst.Take = bool.Parse(data.GetField("take").ToString().Trim(trim_char_arr));
                    Fun_GameInfo.Inst.CLICK_GAME_HISTORY();
                    Fun_History.Inst.SET_HISTO(data);
                    string Win_Card = data.GetField("last_win_cards")[9].ToString().Trim(trim_char_arr).Split('|')[0];
                    // Board texts are reset to "WIN : ₹ 0" and "0".
                    Fun_Manager.Inst.TxtWinChips.text = "WIN : ₹ " + 0;
                    Fun_Manager.Inst.TxtPlayChips.text = "0";
                    break;
                }
            //===== ALL CLAIM TICKET ===== 
            case "SINGLE_CHANCE_3D_ALL_CLAIM":
                // A successful all-claim only reloads the history list.
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                Fun_GameInfo.Inst.CLICK_GAME_HISTORY();
                break;

            #endregion
            // ######################## Undar Bahar ##########################
            #region Undar Bahar

            case "ANDAR_BAHAR_GAME_INFO":
                // Events named ANDAR_BAHAR_ drive the UndeBahar scene through UB_Manager.
                GS.Inst.LastScene_name = "UndeBahar";
                UB_Manager.Inst.JOIN_OLD_GAME(data);

                break;


            case "ANDAR_BAHAR_INIT_GAME":
                // New-round payload forwarded unchanged.
                UB_Manager.Inst.START_NEW_ROUND(data);
                break;

            //===== GAME TIMER START ===== 
            case "ANDAR_BAHAR_GAME_TIMER_START":
                // Status text, then the main timer from the payload.
                UB_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                UB_Manager.Inst.START_MAIN_TIMER(data);
                break;

            case "ANDAR_BAHAR_PLACE_BET":
                // This bet reply sets the success text only. No printing call is made in this
                // game.
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                UB_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                break;

            case "ANDAR_BAHAR_REPEAT_BET":
                // Only a failed repeat bet is shown.
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                break;

            //===== START_SPIN ===== 
            case "ANDAR_BAHAR_START_SPIN":
                // The spin payload goes to UB_Manager.
                UB_Manager.Inst.START_SPIN(data);
                break;

            case "ANDAR_BAHAR_WINNER_DECLARE":
                // When Take is true the winner screen is skipped entirely. Take is set by
                // ANDAR_BAHAR_LOSS and ANDAR_BAHAR_CLAIM, so whichever of those arrived last
                // decides whether the screen opens.
                if (UB_Manager.Inst.Take) { break; }
                UB_Manager.Inst.WINNING_SCREEN(data);
                break;

            //===== WIN ===== 
            case "ANDAR_BAHAR_WIN":
                // Win payload forwarded to CONGO_WINNING.
                UB_Manager.Inst.CONGO_WINNING(data);

                break;

            case "ANDAR_BAHAR_LOSS":
                // Stores take from the payload, which the next WINNER_DECLARE reads to decide
                // whether to skip the screen.
                UB_Manager.Inst.Take = bool.Parse(data.GetField("take").ToString().Trim(trim_char_arr));
                break;


            //===== CANCEL BET ===== 
            case "ANDAR_BAHAR_CANCEL_BET":
                // The loader stops on both outcomes; a successful cancel reloads the history
                // through UB_GameInfo.
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                UB_GameInfo.Inst.CLICK_GAME_HISTORY();
                break;

            //===== CLOSE_GAME ===== 
            case "ANDAR_BAHAR_CLOSE_GAME":
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // Build index 2 loads after a successful leave.
                SceneManager.LoadScene(2);
                break;

            //===== GAME_HISTORY ===== 
            case "ANDAR_BAHAR_GAME_HISTORY":
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // The info panel's x scale gates the history data: a positive scale forwards it,
                // otherwise only the loader stops.
                if (UB_GameInfo.Inst.transform.localScale.x > 0)
                {
                    UB_GameInfo.Inst.GAME_HISTORY_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;
            //===== ANDAR_BAHAR_REPORT ===== 
            case "ANDAR_BAHAR_REPORT":
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // Report data is forwarded only when game_lists is non-empty.
                if (data.GetField("game_lists").Count > 0)
                {
                    UB_GameInfo.Inst.GAME_REPORT_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;
            //===== CLAIM TICKET =====
            case "ANDAR_BAHAR_CLAIM":
                {
                    PreeLoader.Inst.Stop_Loader();
                    if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                        break;
                    }

                    // Clears BetPlaced, stores take, then reloads the history and the history
                    // strip from the whole payload.
                    UB_Manager.Inst.BetPlaced = false;
                    UB_Manager.Inst.Take = bool.Parse(data.GetField("take").ToString().Trim(trim_char_arr));
                    UB_GameInfo.Inst.CLICK_GAME_HISTORY();
                    UB_History.Inst.SET_HISTO(data);
                    // This game reads element 4 (the fifth) of last_win_cards rather than element
                    // 9, so the array needs at least five entries. The text before the first '|'
                    // names the card.
                    string Win_Card = data.GetField("last_win_cards")[4].ToString().Trim(trim_char_arr).Split('|')[0];
                    // The win total is reset in TxtTotalWin; this game has no TxtWinChips reset
                    // here.
                    UB_Manager.Inst.TxtTotalWin.text = "WIN : ₹ " + 0;

                    // Loads a sprite from a Resources path built from the card text. A card value
                    // of X loads UnderBahar/CenterCardAnimation/X. If no such asset exists,
                    // Resources.Load returns null and that null is assigned to the image.
                    UB_Manager.Inst.Center_WinCardImage.sprite = Resources.Load<Sprite>("UnderBahar/CenterCardAnimation/" + Win_Card);
                    break;
                }
            //===== ALL CLAIM TICKET ===== 
            case "ANDAR_BAHAR_ALL_CLAIM":
                // A successful all-claim only reloads the history list.
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                UB_GameInfo.Inst.CLICK_GAME_HISTORY();
                break;
            #endregion

            // ########################  Sorat  ######################
            #region Sorat

            //========================
            //===== LUCKY_SORAT_GAME_INFO =====
            //========================
            case "LUCKY_SORAT_GAME_INFO":
                // Events named LUCKY_SORAT_ drive the Sorat scene through Sorat_Manager.
                GS.Inst.LastScene_name = "Sorat";
                Sorat_Manager.Inst.JOIN_OLD_GAME(data);
                break;
            //========================
            //===== NEW ROUND START ===== 
            //========================
            case "LUCKY_SORAT_INIT_GAME":
                // New-round payload forwarded unchanged.
                Sorat_Manager.Inst.START_NEW_ROUND(data);
                break;

            //========================
            //===== GAME TIMER START ===== 
            //========================
            case "LUCKY_SORAT_GAME_TIMER_START":
                // Status text, then the main timer from the payload.
                Sorat_Manager.Inst.TxtAdminText.text = "Timer Strarted";
                Sorat_Manager.Inst.START_MAIN_TIMER(data);
                break;

            //========================
            //===== BET PLACE ===== 
            //========================
            case "LUCKY_SORAT_PLACE_BET":
                // Bet reply: an error box on err, otherwise the success text and optional ticket
                // printing.
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("PLACE BET ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                Sorat_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                if (GS.Inst.Print_V)
                {
                    PrintingManager.Instance.GetTicketDataForPrint(data);
                }
                break;

            //========================
            //===== REPEAT BET ===== 
            //========================
            case "LUCKY_SORAT_REPEAT_BET":
                // Only a failed repeat bet is shown.
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("REPEAT BET ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                break;

            //========================
            //===== START_SPIN ===== 
            //========================
            case "LUCKY_SORAT_START_SPIN":
                // The spin payload goes to the Sorat manager.
                Sorat_Manager.Inst.START_SPIN(data);
                break;

            //========================
            //=====  WINNER_DECLARE ===== 
            //========================
            case "LUCKY_SORAT_WINNER_DECLARE":
                // The winning screen opens without a Take test.
                Sorat_Manager.Inst.WINNING_SCREEN(data);
                break;

            //========================
            //===== WIN ===== 
            //========================
            case "LUCKY_SORAT_WIN":
                // Win payload forwarded to CONGO_WINNING.
                Sorat_Manager.Inst.CONGO_WINNING(data);
                break;

            //========================
            case "LUCKY_SORAT_LOSS":
                // Matched so that a loss does nothing beyond the log line.
                break;

            //========================
            //===== CANCEL BET ===== 
            //========================
            case "LUCKY_SORAT_CANCEL_BET":
                // The loader stops on both outcomes; a successful cancel reloads the Sorat
                // history.
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                Sorat_GameInfo.Inst.CLICK_GAME_HISTORY();
                break;

            //========================
            //===== CLOSE_GAME ===== 
            //========================
            case "LUCKY_SORAT_CLOSE_GAME":
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("GAME LEAVE ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // Build index 2 loads only after a successful leave.
                SceneManager.LoadScene(2);
                break;

            //========================
            //===== GAME_HISTORY ===== 
            //========================
            case "LUCKY_SORAT_GAME_HISTORY":
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // With 0 entries only the loader stops. Otherwise the list goes to Sorat_GameInfo.
                if (data.GetField("game_lists").Count > 0)
                {
                    Sorat_GameInfo.Inst.GAME_HISTORY_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;
            //========================
            //===== LUCKY_SORAT_REPORT ===== 
            //========================
            case "LUCKY_SORAT_REPORT":
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }

                // Report data is forwarded only when game_lists has entries.
                if (data.GetField("game_lists").Count > 0)
                {
                    Sorat_GameInfo.Inst.GAME_REPORT_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;
            //========================
            //===== CLAIM TICKET ===== 
            case "LUCKY_SORAT_CLAIM":
                {
                    PreeLoader.Inst.Stop_Loader();
                    if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                    {
                        CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                        break;
                    }
                    // As in SpinToWin, the claim payload goes to CONGO_WINNING first. Then
                    // BetPlaced and Take are cleared and the history list and strip are refreshed.
                    Sorat_Manager.Inst.CONGO_WINNING(data);
                    Sorat_Manager.Inst.BetPlaced = false;
                    Sorat_Manager.Inst.Take = false;
                    Sorat_GameInfo.Inst.CLICK_GAME_HISTORY();
                    Sorat_History.Inst.SET_HISTO(data);
                    string Win_Card = data.GetField("last_win_cards")[9].ToString().Trim(trim_char_arr).Split('|')[0];
                    // Here the win text is a literal "WIN : ₹0", with no space before the zero,
                    // unlike the games that append the int 0.
                    Sorat_Manager.Inst.TxtWinChips.text = "WIN : ₹0";
                    Sorat_Manager.Inst.TxtPlayChips.text = "0";
                    break;
                }
            //  CLAIM_SORAT_TICKET
            case "LUCKY_SORAT_CLAIM_TICKET":
                // The single-ticket claim shows the win and clears BetPlaced but leaves Take, the
                // history list and the strip unchanged.
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                Sorat_Manager.Inst.CONGO_WINNING(data);
                Sorat_Manager.Inst.BetPlaced = false;
                Sorat_Manager.Inst.TxtWinChips.text = "WIN : ₹0";
                Sorat_Manager.Inst.TxtPlayChips.text = "0";
                break;
            //========================
            //===== ALL CLAIM TICKET ===== 
            //========================
            case "LUCKY_SORAT_ALL_CLAIM":
                // A successful all-claim only reloads the history list.
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                Sorat_GameInfo.Inst.CLICK_GAME_HISTORY();
                break;
            #endregion

            // ###################@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@########################
            // ########################  Horse Racing  ##################################
            #region Horse Racing
            //========================
            case "HORSE_RACING_GAME_INFO":
                // On an error the game-info reply loads the scene at build index 2 without showing
                // a message. Unlike the other GAME_INFO cases, no LastScene_name is recorded
                // before joining.
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    SceneManager.LoadScene(2);
                    break;
                }
                HR_Manager.Inst.JOIN_OLD_GAME(data);
                break;

            //===== NEW ROUND START =====
            case "HORSE_RACING_INIT_GAME":
                // A new round only changes the status text. The round's setup happens in the
                // timer-start case below.
                HR_Manager.Inst.TxtAdminText.text = "Next round start";
                break;

            case "HORSE_RACING_SPEED_UPDATE":
                // Speed updates are dropped while InfoSetup is false. In this handler the
                // timer-start case is where InfoSetup is set to true.
                if (HR_Manager.Inst.InfoSetup)
                {
                    HR_Manager.Inst.UPDATE_HORSE_SPEED(data.GetField("speed_info"));
                }
                break;

            //===== GAME TIMER START =====
            case "HORSE_RACING_GAME_TIMER_START":
                // Enables speed updates, turns on result searching, resets the ground and shows
                // the bet area, then stores and displays the game id. Only after all that does the
                // main timer start.
                HR_Manager.Inst.InfoSetup = true;
                HR_Manager.Inst.TxtAdminText.text = "Place your bet";
                HR_Manager.Inst.Live_Result_Searching = true;
                HR_Manager.Inst.RESET_GROUND_DATA();
                HR_Manager.Inst._Bet_Area_view_ON(true);
                // The game id is parsed from the payload, stored on the manager, and then copied
                // into its label on the next line.
                HR_Manager.Inst.GameID = data.GetField("game_id").ToString().Trim(trim_char_arr);
                HR_Manager.Inst.TxtGameID.text = HR_Manager.Inst.GameID;
                HR_Manager.Inst.START_MAIN_TIMER(data);
                break;

            case "HORSE_RACING_BET_INFO":
                // Matched so that the event does nothing beyond the log line.
                break;

            //========================
            //===== BET PLACE ===== 
            //========================
            case "HORSE_RACING_PLACE_BET":
                // A bet failure is shown under the BET PLACE title. Success sets the status text
                // and prints when Print_V is set.
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("BET PLACE", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                HR_Manager.Inst.TxtAdminText.text = "Bet successfully placed";
                if (GS.Inst.Print_V)
                {
                    PrintingManager.Instance.GetTicketDataForPrint(data);
                }
                break;

            //========================
            //=====  START_RACE ===== 
            //========================
            case "HORSE_RACING_START_RACE":
                {
                    HR_Manager.Inst.Live_Result_Searching = true;
                    HR_Manager.Inst.TxtAdminText.text = "Race started";
                    // The race timer is parsed as an int and used directly as an index into
                    // Ground_Rejoin_PosX_List, so it must lie within that list's range or the
                    // lookup throws.
                    int timer = int.Parse(data.GetField("timer").ToString().Trim(trim_char_arr));
                    // The bet area is hidden before the ground is positioned and the race starts.
                    HR_Manager.Inst._Bet_Area_view_ON(false);
                    // The ground is set so its finish line comes when the race time is up.
                    HR_GroundManager.Inst.SET_REJOIN_POSITION(HR_Manager.Inst.Ground_Rejoin_PosX_List[timer]);
                    // The race starts only after the ground position has been set from the timer.
                    HR_Manager.Inst.START_RACE();
                    break;
                }

            //========================
            //=====  WINNER_DECLARE =====
            //========================
            case "HORSE_RACING_WINNER_DECLARE":
                // Result searching is turned off once a winner is declared. It is turned back on
                // by the next timer start or race start.
                HR_Manager.Inst.Live_Result_Searching = false;
                HR_Manager.Inst.TxtAdminText.text = "Winner declared";
                // next_deal_time is shown after the "Draw Time :" prefix exactly as received, only
                // trimmed.
                HR_Manager.Inst.Txt_DROW_TIME.text = "Draw Time :" + data.GetField("next_deal_time").ToString().Trim(trim_char_arr);
                // The winner screen and the header history strip are both built from the same
                // declare payload, in this order.
                HR_Winner_Hendler.Inst.OPEN_WINNER_SCREEN(data);
                HR_Header_History.Inst.SET_HISTO(data);
                break;

            //========================
            case "HORSE_RACING_WINNERS_INFO":
                break;

            //========================
            case "HORSE_RACING_RESULT_HISTORY":
                // Matched so that the event does nothing beyond the log line.
                break;

            case "HORSE_RACING_WIN":
                // The win amount is handed to the winner screen handler rather than to HR_Manager.
                HR_Winner_Hendler.Inst.SET_WIN_AMOUNT(data);
                break;

            case "HORSE_RACING_CANCEL_BET":
                // The loader stops on both outcomes; a successful cancel reloads the horse-racing
                // history.
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("GAME CANCEL ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                HR_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                break;

            //========================
            case "HORSE_RACING_GAME_HISTORY":
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // With 0 entries only the loader stops. Otherwise the list goes to
                // HR_GameInfo_Manager.
                if (data.GetField("game_lists").Count > 0)
                {
                    HR_GameInfo_Manager.Inst.GAME_HISTORY_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;
            //========================
            case "HORSE_RACING_REPORT":
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // Report data is forwarded only when game_lists is non-empty.
                if (data.GetField("game_lists").Count > 0)
                {
                    HR_GameInfo_Manager.Inst.GAME_REPORT_DATA_SET(data);
                }
                else
                {
                    PreeLoader.Inst.Stop_Loader();
                }
                break;
            //========================
            //===== CLAIM TICKET ===== 
            //========================
            case "HORSE_RACING_CLAIM_TICKET":
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                // The claim payload is shown through CONGO_WINNING before BetPlaced is cleared and
                // TotalWin_Chips is zeroed. The board texts are then reset and the history
                // reloaded.
                HR_Manager.Inst.CONGO_WINNING(data);
                HR_Manager.Inst.BetPlaced = false;
                HR_Manager.Inst.TotalWin_Chips = 0;
                HR_Manager.Inst.TxtWinChips.text = "0";
                HR_Manager.Inst.TxtPlayChips.text = "0";
                HR_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                break;
            //========================
            //===== ALL CLAIM TICKET ===== 
            //========================
            case "HORSE_RACING_ALL_CLAIM":
                // Stops the loader on both outcomes. On success it clears BetPlaced and reloads
                // the history list.
                PreeLoader.Inst.Stop_Loader();
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("TICKET ALL CLAIM ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                HR_Manager.Inst.BetPlaced = false;
                HR_GameInfo_Manager.Inst.CLICK_GAME_HISTORY();
                break;

            //========================
            //===== CLOSE_GAME ===== 
            //========================
            case "HORSE_RACING_CLOSE_GAME":
                // On error the message appears under EXIT ERROR and the scene stays. On success
                // the scene at build index 2 loads.
                if (bool.Parse(e.GetField("err").ToString().Trim(trim_char_arr)))
                {
                    CommenMSG.Inst.MSG("EXIT ERROR", e.GetField("msg").ToString().Trim(trim_char_arr));
                    break;
                }
                SceneManager.LoadScene(2);
                break;
                #endregion
        }
    }
}
