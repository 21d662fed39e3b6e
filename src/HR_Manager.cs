/*
 * Runs the client side of a horse-racing betting round. Start asks the server for game info.
 * JOIN_OLD_GAME rebuilds the board, timers and race view from a server snapshot. Update turns
 * mouse hits on 2D colliders into bet-box actions, and BET_SEND packs the staked boxes into one
 * socket message. Other components reach the manager through the static Inst. The manager shares
 * CLICK_ACTION, BetPlaced and the timer fields with the round-control methods, which switch them
 * as the round moves from betting to race to result. Race visuals are handed to the horse, ground
 * and winner components.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class HR_Manager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the most recently awoken manager is the one other scripts reach.
    /// </summary>
    public static HR_Manager Inst;

    /// <summary>
    /// Compared with the displayed balance before doubling or repeating a bet.
    /// </summary>
    public int Selected_Bet_Amount = 0;

#pragma warning disable 0649
    [SerializeField] public TextMeshProUGUI TxtGameID;
    [SerializeField] public TextMeshProUGUI TxtTotalBalance;
    [SerializeField] public TextMeshProUGUI TxtWinChips;
    [SerializeField] public TextMeshProUGUI TxtPlayChips;
    [SerializeField] public TextMeshProUGUI Txt_DROW_TIME;
    [SerializeField] public TextMeshProUGUI Txt_UserName;
    [SerializeField] private TMP_InputField InputTicket_Text;
    public Text TxtAdminText;
    [SerializeField] private Toggle Toggle_AC;
    /// <summary>
    /// AllBox_LIST is what clear, double and BET_SEND walk. The arrow colliders act on the upper
    /// and lower lists. Last_BETBOX_LIST is rebuilt on each send and holds only boxes that had a
    /// nonzero stake, for CLICK_REPET.
    /// </summary>
    [SerializeField] private List<HR_Bet_HightLight> AllBox_LIST;    
    [SerializeField] private List<HR_Bet_HightLight> UpperBetBox_LIST;
    [SerializeField] private List<HR_Bet_HightLight> LowerBetBox_LIST;
    [SerializeField] private List<HR_Bet_HightLight> Last_BETBOX_LIST;
    public List<Sprite> List_History_Horse_SP, List_History_Xvalue_SP;
    public string Win_No;
    /// <summary>
    /// Both rejoin lists are indexed by the remaining race timer, so each needs more entries than
    /// the largest timer the server can send. For example, a timer of 12 reads element 12.
    /// </summary>
    public List<float> Horse_Rejoin_PosX_List;
    public List<float> Ground_Rejoin_PosX_List;

    [Header("Horse Animation")]
    public List<HR_HorseAnimation> All_Hore_Animation;

    [Header("Horse State panel")]    
    public GameObject _Bet_Area_view;
    public GameObject _Running_Area_view;
    public GameObject _All_Horse;
#pragma warning restore 0649
    /// <summary>
    /// Gates all mouse handling in Update and is switched together with the bet buttons by
    /// DISABLE_BUTTON_AFTER_10SEC.
    /// </summary>
    public bool CLICK_ACTION;
    private string AdminMessage = "";
    public string GameID = "";
    public Button BTN_INFO;
    public Button BTN_CLEAR;
    public Button BTN_DOUBLE;
    public Button BTN_BET;
    public Button BTN_REPET;
    public bool Play_Plus;
    public string X_Value;
    public double TotalWin_Chips = 0;
    public double TotalPlay_Chips = 0;
    internal int GameMainTimer = 0;
    internal int RoundStartTimer = 0;
    internal int GameSpinTimer = 0;
    public bool BetPlaced = false;
    /// <summary>
    /// These fields drive press-and-hold repeat. held is true while no left press is being tracked,
    /// and startTime and timer measure how long the current press has lasted.
    /// </summary>
    private float startTime;
    private float timer;
    public float holdTime = 0.4f;
    private bool held = true;

    /// <summary>
    /// Resets round state before Start sends the info request.
    /// </summary>
    private void Awake()
    {
        Inst = this;
        CLICK_ACTION = true;
        Play_Plus = true;
        BetPlaced = false;
        RoundStartTimer = 0;
        GameMainTimer = 0;
        GameSpinTimer = 0;
        GameID = "";
        X_Value = "0";
    }

    private void Start()
    {
        SocketHandler.Inst.SendData(SocketEventManager.Inst.HORSE_RACING_GAME_INFO());
    }
    private void Update()
    {
        // Clicks are processed only while betting input is open and the info panel has been scaled
        // to zero or below on x.
        if (CLICK_ACTION && HR_GameInfo_Manager.Inst.transform.localScale.x <= 0)
        {
            // A new left press is handled once. held is cleared here and only restored on release,
            // so the press cannot refire through this branch.
            if (Input.GetMouseButtonDown(0) && held)
            {
                startTime = Time.time;
                timer = startTime;
                held = false;
                // A zero-direction raycast from the cursor's world point returns whatever collider
                // lies under the pointer.
                RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

                if (hit.collider != null)
                {
                    HR_SoundManager.Inst.PlaySFX(4);
                    // The two arrow names bet a whole row. Every other collider that can be hit
                    // must carry HR_Bet_HightLight, because its component is called without a
                    // check.
                    if (hit.collider.gameObject.name.Equals("UpperArrow"))
                    {
                        BTN_ALL_UPPER_BET("L");
                    }
                    else if (hit.collider.gameObject.name.Equals("LowerArrow"))
                    {
                        BTN_ALL_LOWER_BET("L");
                    }
                    else
                    {
                        hit.collider.gameObject.GetComponent<HR_Bet_HightLight>().ON_CLICK_LEFT_MOUSE_BUTTON();
                    }
                }
            }
            // Right clicks fire once per press and have no hold-repeat.
            if (Input.GetMouseButtonDown(1))
            {
                Box_Blank = true;
                RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

                if (hit.collider != null)
                {
                    HR_SoundManager.Inst.PlaySFX(4);
                    if (hit.collider.gameObject.name.Equals("UpperArrow"))
                    {
                        BTN_ALL_UPPER_BET("R");
                    }
                    else if (hit.collider.gameObject.name.Equals("LowerArrow"))
                    {
                        BTN_ALL_LOWER_BET("R");
                    }
                    else
                    {
                        hit.collider.gameObject.GetComponent<HR_Bet_HightLight>().ON_CLICK_RIGHT_MOUSE_BUTTON();
                    }
                }
            }

            // While the left button stays down, timer accumulates frame time. Once more than
            // holdTime has passed, the left action repeats every frame. With holdTime 0.4 and a
            // press at 10.0 s, repeats begin on the first frame after 10.4 s.
            if (Input.GetKey(KeyCode.Mouse0) && !held)
            {
                timer += Time.deltaTime;
                if (timer > (startTime + holdTime))
                {
                    RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

                    if (hit.collider != null)
                    {
                        HR_SoundManager.Inst.PlaySFX(4);
                        if (hit.collider.gameObject.name.Equals("UpperArrow"))
                        {
                            BTN_ALL_UPPER_BET("L");
                        }
                        else if (hit.collider.gameObject.name.Equals("LowerArrow"))
                        {
                            BTN_ALL_LOWER_BET("L");
                        }
                        else
                        {
                            hit.collider.gameObject.GetComponent<HR_Bet_HightLight>().ON_CLICK_LEFT_MOUSE_BUTTON();
                        }
                    }
                }
            }
            // Releasing the button re-arms single-press handling.
            if (Input.GetMouseButtonUp(0))
            {
                held = true;
            }
        }
    }
    /// <summary>
    /// Reports the toggle's current isOn value to the server; the bool argument is not read.
    /// </summary>
    public void AC(bool ac)
    {
        SocketHandler.Inst.SendData(SocketEventManager.Inst.HORSE_RACING_AUTO_ON_OFF(Toggle_AC.isOn));
    }
    /// <summary>
    /// InfoSetup stays false while the snapshot is applied and becomes true after the state switch.
    /// </summary>
    public void JOIN_OLD_GAME(JSONObject data)
    {
        PreeLoader.Inst.Stop_Loader();
        InfoSetup = false;

        string current_game_state = data.GetField("game_state").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        GameID = data.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Win_No = data.GetField("win_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TotalWin_Chips = double.Parse(data.GetField("win").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        // The shown balance adds the pending win to the wallet. For example, a wallet of 500 and a
        // win of 120 display 620.
        GS.Inst._userData.TotalChips = double.Parse(data.GetField("total_wallet").ToString().Trim(Casino_Config.Inst.trim_char_arry)) + TotalWin_Chips;
        TotalPlay_Chips = double.Parse(data.GetField("user_total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        Txt_DROW_TIME.text = "Draw Time :" + data.GetField("next_deal_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));

        // Any nonzero stake in the snapshot marks the bet as already placed.
        if (TotalPlay_Chips > 0)
        {
            BetPlaced = true;
        }

        HR_Header_History.Inst.SET_HISTO(data);

        Board_TEXT_DATA_SET();
        switch (current_game_state)
        {
            case "game_timer_start":
                // The remaining time picks the view. At 4 s or less the race view is shown and
                // input is locked. From 5 to 10 s the bet area is shown but input is locked. Above
                // 10 s betting is fully open; for example, a timer of 15 shows "Place your bet".
                if (GameMainTimer <= 4)
                {
                    _Bet_Area_view_ON(false);
                    DISABLE_BUTTON_AFTER_10SEC(false);
                }
                else
                {
                    _Bet_Area_view_ON(true);
                    TxtPlayChips.text = "0";
                    if (GameMainTimer <= 10)
                    {
                        DISABLE_BUTTON_AFTER_10SEC(false);
                    }
                    else
                    {
                        TxtAdminText.text = "Place your bet";
                        DISABLE_BUTTON_AFTER_10SEC(true);
                    }
                }
                HR_Timer_Hendler.Inst.StartTimerAnim(GameMainTimer, 90f, true);
                break;
            case "start_race":
                TxtAdminText.text = "Race started";
                _Bet_Area_view_ON(false);
                // Stays true until UPDATE_HORSE_SPEED finds a horse whose value is 5.
                Live_Result_Searching = true;
                // With 1 s or less left, nothing is placed on the ground. Otherwise the ground and
                // horses jump to the positions for the remaining time; a timer of 7 uses element 7
                // of both lists.
                if (GameMainTimer <= 1)
                {
                    break;
                }
                else
                {
                    HR_GroundManager.Inst.SET_REJOIN_POSITION(Ground_Rejoin_PosX_List[GameMainTimer]);
                    START_RACE();
                    UPDATE_HORSE_SPEED(data.GetField("speed_info"));
                    SET_HORSE_ON_GROUND(GameMainTimer);
                }
                break;
            // All three end states open the winner screen in the same way.
            case "winner_declare":
                _All_Horse.SetActive(true);
                TxtAdminText.text = "Winner declared";
                HR_Winner_Hendler.Inst.OPEN_WINNER_SCREEN(data);
                break;
            case "winner_declare_done":
                _All_Horse.SetActive(true);
                TxtAdminText.text = "Winner declared";
                HR_Winner_Hendler.Inst.OPEN_WINNER_SCREEN(data);
                break;
            case "finish_state":
                _All_Horse.SetActive(true);
                TxtAdminText.text = "Winner declared";
                HR_Winner_Hendler.Inst.OPEN_WINNER_SCREEN(data);
                break;
            // Unknown states update only the header history and the board text.
            default:
                break;

        }
        InfoSetup = true;
    }
    /// <summary>
    /// Keeps exactly one of the bet and running views active.
    /// </summary>
    public void _Bet_Area_view_ON(bool action)
    {
        if (action)
        {
            _Bet_Area_view.SetActive(action);
            _Running_Area_view.SetActive(false);
        }
        else
        {
            _Running_Area_view.SetActive(true);
            _Bet_Area_view.SetActive(false);
        }
    }

    /// <summary>
    /// Refreshes the header texts from GameID, the shared user data and TotalWin_Chips.
    /// </summary>
    public void Board_TEXT_DATA_SET()
    {
        TxtGameID.text = "GAME ID : " + GameID;
        TxtTotalBalance.text = GS.Inst._userData.TotalChips.ToString();
        TxtWinChips.text = TotalWin_Chips.ToString();
        Txt_UserName.text = "Name :  " + GS.Inst._userData.Name;
    }
    /// <summary>
    /// xpos must be a valid index into Horse_Rejoin_PosX_List; a larger value throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public void SET_HORSE_ON_GROUND(int xpos)
    {
        HR_All_Horse_Move.Inst.SET_REJOIN_POSITION(Horse_Rejoin_PosX_List[xpos]);
    }
    /// <summary>
    /// Holds the last speed payload so Speed_Catch and First_Horse_Seed can reapply it.
    /// </summary>
    public JSONObject Speed_data = new JSONObject();
    public bool Live_Result_Searching = false;
    /// <summary>
    /// Element i of data drives horse i in All_Hore_Animation order. A value of 5 marks that horse
    /// as winner and ends the search; if several horses have 5, the last one is used. For example,
    /// [2,5,3] gives index 1. If the flag was already false and no 5 appears, -1 is passed to the
    /// label.
    /// </summary>
    public void UPDATE_HORSE_SPEED(JSONObject data)
    {
        int index = -1;
        Speed_data = data;
        for (int i = 0; i < All_Hore_Animation.Count; i++)
        {
            All_Hore_Animation[i].Move_New_Position(int.Parse(data[i].ToString().Trim(Casino_Config.Inst.trim_char_arry)));

            if (int.Parse(data[i].ToString().Trim(Casino_Config.Inst.trim_char_arry)) == 5)
            {
                index = i;
                Live_Result_Searching = false;
            }
        }
        if (!Live_Result_Searching)
        {
            HR_Live_Result.Inst._SET_Winner_Horse_Lable(index);
        }
    }
    /// <summary>
    /// Starts each horse's run animation, then enables shared movement and the ground scroll.
    /// </summary>
    public void START_RACE()
    {
        HR_SoundManager.Inst.PlaySFX(2);
        _All_Horse.SetActive(true);

        for (int i = 0; i < All_Hore_Animation.Count; i++)
        {
            All_Hore_Animation[i].Horse_Run_Start();
        }
        HR_All_Horse_Move.Inst.Run_Move = true;
        HR_GroundManager.Inst.Start_Ground_Anim();
    }
    void Speed_Catch()
    {
        UPDATE_HORSE_SPEED(Speed_data);
    }
    /// <summary>
    /// Only horses whose stored value exceeds 3 are moved. Values of 4 and 5 move, while 3 and
    /// below keep their position.
    /// </summary>
    public void First_Horse_Seed()
    {
        for (int i = 0; i < All_Hore_Animation.Count; i++)
        {
            if (int.Parse(Speed_data[i].ToString().Trim(Casino_Config.Inst.trim_char_arry)) > 3)
            {
                All_Hore_Animation[i].Move_New_Position(int.Parse(Speed_data[i].ToString().Trim(Casino_Config.Inst.trim_char_arry)));
            }
        }
    }
    /// <summary>
    /// Returns every race component to its idle state and sets movement speed back to 0.5. The
    /// horses are hidden last.
    /// </summary>
    public void RESET_GROUND_DATA()
    {
        for (int i = 0; i < All_Hore_Animation.Count; i++)
        {
            All_Hore_Animation[i].RESET_HORSE();
        }
        HR_Winner_Hendler.Inst.CLOSE_WINNER_SCREEN();
        HR_All_Horse_Move.Inst.MySpeed = 0.5f;
        HR_All_Horse_Move.Inst.Run_Move = false;
        HR_Win_Slomotion.Inst.Slow_Action = false;
        HR_FinishLine.Inst.StopGround_Action = false;
        HR_All_Horse_Move.Inst.RESET_HORSE_POS();
        HR_GroundManager.Inst.Reset_Ground_Anim();
        _All_Horse.SetActive(false);
    }
    /// <summary>
    /// One flag both blocks collider clicks and disables clear, double and bet. The repeat and info
    /// buttons are not changed here.
    /// </summary>
    internal void DISABLE_BUTTON_AFTER_10SEC(bool Enable_Disable)
    {
        CLICK_ACTION = Enable_Disable;
        BTN_CLEAR.interactable = Enable_Disable;
        BTN_DOUBLE.interactable = Enable_Disable;
        BTN_BET.interactable = Enable_Disable;
    }
    #region Chips and bet Button
    /// <summary>
    /// The balance is parsed from the on-screen text, so that text must stay numeric or float.Parse
    /// throws. Doubling needs a positive balance that is at least Selected_Bet_Amount.
    /// </summary>
    public void CLICK_DOUBLE()
    {
        HR_SoundManager.Inst.PlaySFX(0);
        if (float.Parse(TxtTotalBalance.text) > 0 && float.Parse(TxtTotalBalance.text) >= Selected_Bet_Amount)
        {
            for (int i = 0; i < AllBox_LIST.Count; i++)
            {
                AllBox_LIST[i].IM_DOUBLE();
            }
        }
    }
    /// <summary>
    /// Zeroes the play-chips display, then each box from the last sent bet restores its stake.
    /// </summary>
    public void CLICK_REPET()
    {
        HR_SoundManager.Inst.PlaySFX(0);

        if (float.Parse(TxtTotalBalance.text) > 0 && float.Parse(TxtTotalBalance.text) >= Selected_Bet_Amount)
        {
            TxtPlayChips.text = "0";
            for (int i = 0; i < Last_BETBOX_LIST.Count; i++)
            {
                Last_BETBOX_LIST[i].REPET_LAST_BET();
            }
        }
    }
    public void CLICK_CLEAR()
    {
        HR_SoundManager.Inst.PlaySFX(0);
        TxtPlayChips.text = "0";
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            AllBox_LIST[i].IM_CLEAR();
        }
        Board_TEXT_DATA_SET();
    }
    /// <summary>
    /// Clears the boxes like CLICK_CLEAR but without sound or board refresh; used when a new
    /// betting timer starts.
    /// </summary>
    void CLEAR_FOR_NEW_ROUND()
    {
        for (int i = 0; i < AllBox_LIST.Count; i++)
            AllBox_LIST[i].IM_CLEAR();
    }
    #endregion

    /// <summary>
    /// The previous last-bet record is wiped first, so repeat reflects only this send, even if
    /// nothing is sent.
    /// </summary>
    public void BET_SEND()
    {
        HR_SoundManager.Inst.PlaySFX(0);
        Last_BETBOX_LIST.Clear();
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            AllBox_LIST[i].My_Last_BetValue = "0";
        }
        JSONObject return_obj = new JSONObject();
        JSONObject inner_Data_obj = new JSONObject();
        JSONObject BetObj = new JSONObject();
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            // Boxes with blank or "0" text are skipped. Other text must parse as an int, and its
            // value is keyed by the box's myButtonName.
            if (AllBox_LIST[i].Txt_MyBet.text != "" && AllBox_LIST[i].Txt_MyBet.text != "0")
            {
                // MY Bet on INNER data
                BetObj.AddField(AllBox_LIST[i].myButtonName, int.Parse(AllBox_LIST[i].Txt_MyBet.text));

                AllBox_LIST[i].My_Last_BetValue = AllBox_LIST[i].Txt_MyBet.text;
                Last_BETBOX_LIST.Add(AllBox_LIST[i]);

            }
        }
        // If no box added a field, BetObj prints as "null" and the send is skipped, leaving
        // BetPlaced and Play_Plus unchanged.
        if (BetObj.ToString() != "null")
        {
            // Message shape: event name, user id, data.card_details holding the stakes, and the AC
            // toggle state.
            return_obj.AddField("en", "HORSE_RACING_PLACE_BET");
            return_obj.AddField("_id", GS.Inst._userData.Id);
            inner_Data_obj.AddField("card_details", BetObj);
            return_obj.AddField("data", inner_Data_obj);
            return_obj.AddField("AC", CHECK_AC());
            SocketHandler.Inst.SendData(return_obj);

            // With Print_V set, the boxes are cleared right after sending and input stays open.
            // Otherwise the round is marked bet-placed and input is locked.
            if (GS.Inst.Print_V)
            {
                Clear_Old_Bet_List();
            }
            else
            {
                BetPlaced = true;
                DISABLE_BUTTON_AFTER_10SEC(false);
            }
            Play_Plus = false;
        }
    }
    void Clear_Old_Bet_List()
    {
        for (int i = 0; i < AllBox_LIST.Count; i++)
        {
            AllBox_LIST[i].IM_CLEAR();
        }
    }

    private bool CHECK_AC()
    {
        return Toggle_AC.isOn;
    }
    #region TIMER Function
    //==>TIMER Function
    internal void START_MAIN_TIMER(JSONObject data)
    {
        GameMainTimer = int.Parse(data.GetField("timer").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        HR_Timer_Hendler.Inst.StartTimerAnim(0, GameMainTimer, false);
        CLEAR_FOR_NEW_ROUND();

        BetPlaced = false;
        TxtPlayChips.text = "0";
        DISABLE_BUTTON_AFTER_10SEC(true);
    }

    internal void CONGO_WINNING(JSONObject data)
    {
        TotalWin_Chips = double.Parse(data.GetField("total_win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        HR_Congratulation.Inst.OPEN_CONGRATS(TotalWin_Chips.ToString());
        TxtWinChips.text = TotalWin_Chips.ToString();
    }

    /// <summary>
    /// Any running countdown is cancelled first, so two repeating invokes never stack. Ticks start
    /// after 1 s and repeat each second.
    /// </summary>
    internal void START_NEW_ROUND(JSONObject data)
    {
        STOP_ROUND_TIMER();
        RoundStartTimer = int.Parse(data.GetField("time").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        AdminMessage = data.GetField("msg").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtAdminText.text = AdminMessage + " in " + RoundStartTimer;
        InvokeRepeating("start_roundtimer", 1, 1);
    }
    /// <summary>
    /// Starting from 3, the text shows "msg in 3", 2, 1. At 0 the repeat is cancelled and the text
    /// becomes "Place your chips".
    /// </summary>
    void start_roundtimer()
    {
        RoundStartTimer--;
        TxtAdminText.text = AdminMessage + " in " + RoundStartTimer;
        if (RoundStartTimer <= 0)
        {
            TxtAdminText.text = "";
            RoundStartTimer = 0;
            AdminMessage = "";
            CancelInvoke("start_roundtimer");
            TxtAdminText.text = "Place your chips";
        }
    }
    void STOP_ROUND_TIMER()
    {
        TxtAdminText.text = "";
        RoundStartTimer = 0;
        AdminMessage = "";
        CancelInvoke("start_roundtimer");
    }
    #endregion
    #region button
    /// <summary>
    /// Clears the shared bet system and shows the loader before asking the server to close the
    /// game.
    /// </summary>
    public void CLOSE_GAME()
    {
        HR_SoundManager.Inst.PlaySFX(0);
        HR_EventSetup.Inst.BET_SYSTEM_CLEAR();
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.HORSE_RACING_CLOSE_GAME());        
    }

    public void BTN_CLAIM()
    {
        SocketHandler.Inst.SendData(SocketEventManager.Inst.HORSE_RACING_CLAIM_TICKET(InputTicket_Text.text));
    }
    /// <summary>
    /// "L" applies a left click to every box in the row, and any other string applies a right
    /// click.
    /// </summary>
    public void BTN_ALL_UPPER_BET(string up_LR)
    {
        if (up_LR.Equals("L"))
        {
            for (int i = 0; i < UpperBetBox_LIST.Count; i++)
            {
                UpperBetBox_LIST[i].ON_CLICK_LEFT_MOUSE_BUTTON();
            }
        }
        else
        {
            for (int i = 0; i < UpperBetBox_LIST.Count; i++)
            {
                UpperBetBox_LIST[i].ON_CLICK_RIGHT_MOUSE_BUTTON();
            }
        }
    }    
    public void BTN_ALL_LOWER_BET(string low_LR)
    {
        if (low_LR.Equals("L"))
        {
            for (int i = 0; i < LowerBetBox_LIST.Count; i++)
            {
                LowerBetBox_LIST[i].ON_CLICK_LEFT_MOUSE_BUTTON();
            }
        }
        else
        {
            for (int i = 0; i < LowerBetBox_LIST.Count; i++)
            {
                LowerBetBox_LIST[i].ON_CLICK_RIGHT_MOUSE_BUTTON();
            }
        }
    }
    #endregion



    /// <summary>
    /// False while JOIN_OLD_GAME applies a snapshot and true once it finishes.
    /// </summary>
    public bool InfoSetup = false;
    public List<string> Horse_Name_List;
    public int winner_horse = 0;

    bool Box_Blank = false;

   
}
