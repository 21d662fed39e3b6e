/*
 * Builds the HorseRacing scene's objects under one root and hands them to HR_Manager and the
 * scene's other components. Build lays out sound, header texts, ticket claiming, both timers, the
 * history strip and the winner and congratulation screens, then calls BetArea, Race and InfoPanel.
 * The info button opens the panel that InfoPanel returns. Race geometry rests on the constants:
 * the ground carries the finish line RACE_TIME seconds of scrolling to the right of
 * FinishLine_Trigger. Race fills the rejoin lists from the same numbers, so the ground and pack
 * can be placed for any seconds left. Panels shown later start at scale 0.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using B = Build;

/// <summary>
/// The HorseRacing scene. Board (world pixels, y below 500): horse boxes "1".."12" (upper row 1-6,
/// lower row 7-12), UpperArrow/LowerArrow, chips Chip_10..Chip_1000, BTN_CLEAR/DOUBLE/BET/REPET.
/// Race (y 700, in Running_Area): the ground scrolls left and its Finish_Line meets FinishLine_Trigger
/// when the race time is up (the race starts the ground at the rejoin list's entry for its timer),
/// as the pack runs over Slomotion_Trigger to the line.
/// </summary>
public static class Scene_HorseRacing
{
    // PACK_DRIFT: the pack's speed while the ground scrolls, MySpeed 0.5 times HR_All_Horse_Move's 40 px/s.
    const float RACE_Y = 700, FINISH_X = 800, GROUND_SPEED = 300, PACK_X = 100, PACK_DRIFT = 0.5f * 40;
    // The race length the ground is laid out for from x 0 (the server's default race time); rejoin
    // lists cover REJOIN_SECONDS seconds left, the ground's for races of any length up to that.
    const int RACE_TIME = 10, REJOIN_SECONDS = 120;

    /// <summary>
    /// Twelve names, one per box and horse; they become the manager's Horse_Name_List in this
    /// order.
    /// </summary>
    static readonly string[] Horse_Names = { "TOOFAN", "RANGEELA", "ARJUN", "ROYAL", "TARZAN", "CHETAK", "LUCKY", "BAAZIGAR", "JEET", "TIGER", "ROCKY", "LUNA" };

    public static void Build()
    {
        Transform root = B.Obj("HorseRacing").transform;

        // Sound: SFX 0 button, 1 betting closed, 2 race start, 3 winner, 4 box click.
        HR_SoundManager sound = B.Sound(root);
        Toggle mute = B.Add<Toggle>("Toggle_Mute", root);
        // isOn is set before the listener is added, so the starting value never calls
        // MuteUnmuteAudio.
        mute.isOn = false;
        mute.onValueChanged.AddListener(sound.MuteUnmuteAudio);
        B.Add<HR_EventSetup>("EventSetup", root);

        HR_Manager m = B.Add<HR_Manager>("HR_Manager", root);
        B.Set(m, "TxtGameID", B.Tmp("TxtGameID", root));
        B.Set(m, "TxtTotalBalance", B.Tmp("TxtTotalBalance", root, "0"));
        B.Set(m, "TxtWinChips", B.Tmp("TxtWinChips", root, "0"));
        B.Set(m, "TxtPlayChips", B.Tmp("TxtPlayChips", root, "0"));
        B.Set(m, "Txt_DROW_TIME", B.Tmp("Txt_DROW_TIME", root));
        B.Set(m, "Txt_UserName", B.Tmp("Txt_UserName", root));
        m.TxtAdminText = B.Text("TxtAdminText", root);
        m.Horse_Name_List = new List<string>(Horse_Names);
        // Twelve horse sprites named History_Horse_0 to History_Horse_11, and eleven X-value
        // sprites named History_X0 to History_X10.
        m.List_History_Horse_SP = Sprites("History_Horse_", 12);
        m.List_History_Xvalue_SP = Sprites("History_X", 11);

        // A scanned ticket (10 characters) is claimed by itself; BTN_CLAIM claims what is typed.
        TMP_InputField ticket = B.Add<TMP_InputField>("InputTicket", root);
        // The same field object goes to both the manager and HR_Scen_Ticket.
        B.Set(m, "InputTicket_Text", ticket);
        B.Add<HR_Scen_Ticket>("Scen_Ticket", root).Input_Claim_Ticket = ticket;
        B.Button("BTN_CLAIM", root, m.BTN_CLAIM);
        B.Button("BTN_CLOSE", root, m.CLOSE_GAME);
        Toggle ac = B.Add<Toggle>("Toggle_AC", root);
        ac.onValueChanged.AddListener(m.AC);
        B.Set(m, "Toggle_AC", ac);

        HR_Timer_Hendler timer = B.Add<HR_Timer_Hendler>("Timer", root);
        B.Set(timer, "TXT_Timer_Counter", B.Tmp("Txt_Timer", timer.transform, "000"));
        B.Set(timer, "FillerIMG", B.Add<Image>("Timer_Fill", timer.transform));
        HR_Ground_Timer groundTimer = B.Add<HR_Ground_Timer>("Ground_Timer", root);
        // Hidden at scale 0 at start, like the winner screen, the congratulation screen and the
        // info panel; its counter text starts at 3.
        groundTimer.transform.localScale = Vector3.zero;
        B.Set(groundTimer, "TXT_Timer_Counter", B.Tmp("Txt_Ground_Timer", groundTimer.transform, "3"));
        B.Set(groundTimer, "FillerIMG", B.Add<Image>("Ground_Timer_Fill", groundTimer.transform));

        HR_Header_History history = B.Add<HR_Header_History>("Header_History", root);
        history.CardWIn_History_List = new List<HR_Header_HistCard>();
        // Ten cards, each with a time text, a horse image and an X image, kept in creation order
        // in CardWIn_History_List.
        for (int i = 0; i < 10; i++)
        {
            HR_Header_HistCard card = B.Add<HR_Header_HistCard>("HistCard_" + i, history.transform);
            card.Txt_Time = B.Tmp("Txt_HistTime_" + i, card.transform);
            card.MyHorse_NO_IMG = B.Add<Image>("HistHorse_" + i, card.transform);
            card.MyXImage = B.Add<Image>("HistX_" + i, card.transform);
            history.CardWIn_History_List.Add(card);
        }

        HR_Winner_Hendler winner = B.Add<HR_Winner_Hendler>("WinnerScreen", root);
        winner.transform.localScale = Vector3.zero;
        winner.Txt_WinnerName = B.Tmp("Txt_WinnerName", winner.transform);
        winner.Txt_Win_Amount = B.Tmp("Txt_Win_Amount", winner.transform);
        winner.IMG_WinnerLine_SS = B.Add<Image>("IMG_WinnerLine", winner.transform);
        winner.IMG_Winner_Horse_Pic = B.Add<Image>("IMG_Winner_Horse", winner.transform);
        winner.IMG_X_Value = B.Add<Image>("IMG_X_Value", winner.transform);
        winner.WinnerLine_Horse_SP = Sprites("WinnerLine_", 12);
        winner.Winner_Horse_SP = Sprites("Winner_Horse_", 12);

        HR_Congratulation congrats = B.Add<HR_Congratulation>("Congratulation", root);
        congrats.transform.localScale = Vector3.zero;
        B.Set(congrats, "TXT_WON_AMOUNT", B.Text("Txt_Won_Amount", congrats.transform));

        BetArea(m, root);
        Race(m, root);
        HR_GameInfo_Manager info = InfoPanel(root);
        m.BTN_INFO = B.Button("BTN_INFO", root, info.OPEN_INFO_SCREEN);
    }

    /// <summary>Boxes, arrows, chips and bet buttons, shown while bets are open.</summary>
    static void BetArea(HR_Manager m, Transform root)
    {
        GameObject area = B.Obj("Bet_Area", root);
        m._Bet_Area_view = area;
        List<HR_Bet_HightLight> all = new List<HR_Bet_HightLight>();
        for (int n = 1; n <= 12; n++)
        {
            // Six boxes per row, 160 px apart from x 400: box n sits at x 400 + 160 * ((n - 1) mod
            // 6), so box 8 is at (560, 250). The upper row is at y 400 and the lower row at y 250.
            GameObject go = Box(n.ToString(), area.transform, 400 + 160 * ((n - 1) % 6), n <= 6 ? 400 : 250);
            B.Tmp("Txt_Bet_" + n, go.transform, "0");
            HR_Bet_HightLight box = go.AddComponent<HR_Bet_HightLight>();
            // myButtonName is the box number as text, the same string as the object's name.
            box.myButtonName = n.ToString();
            all.Add(box);
        }
        // Each arrow sits at x 200, at the height of its row.
        Box("UpperArrow", area.transform, 200, 400);
        Box("LowerArrow", area.transform, 200, 250);
        B.Set(m, "AllBox_LIST", all);
        // all holds boxes 1 to 12 in order, so entries 0-5 form the upper row and entries 6-11 the
        // lower row.
        B.Set(m, "UpperBetBox_LIST", all.GetRange(0, 6));
        B.Set(m, "LowerBetBox_LIST", all.GetRange(6, 6));
        B.Set(m, "Last_BETBOX_LIST", new List<HR_Bet_HightLight>());

        // Chips: the one worth 10 is selected at start.
        int[] values = { 10, 20, 50, 100, 500, 1000 };
        for (int i = 0; i < values.Length; i++)
        {
            HR_Bet_Selection chip = B.Add<Button>("Chip_" + values[i], area.transform).gameObject.AddComponent<HR_Bet_Selection>();
            // Chips sit in one row at y 100, 130 px apart from x 400, so Chip_1000 is at x 1050.
            chip.transform.localPosition = new Vector3(400 + 130 * i, 100, 0);
            B.Set(chip, "MyValue", values[i]);
            B.Tmp("Txt_Chip_" + values[i], chip.transform, values[i].ToString());
        }

        m.BTN_CLEAR = B.Button("BTN_CLEAR", area.transform, m.CLICK_CLEAR);
        m.BTN_DOUBLE = B.Button("BTN_DOUBLE", area.transform, m.CLICK_DOUBLE);
        m.BTN_BET = B.Button("BTN_BET", area.transform, m.BET_SEND);
        m.BTN_REPET = B.Button("BTN_REPET", area.transform, m.CLICK_REPET);
    }

    static GameObject Box(string name, Transform parent, float x, float y)
    {
        GameObject go = B.Obj(name, parent);
        go.transform.localPosition = new Vector3(x, y, 0);
        // Colliders of 120 by 100 on a grid 160 px wide and 150 px high, so neighbouring boxes
        // never overlap: box 1 spans x 340-460 and box 2 spans x 500-620.
        go.AddComponent<BoxCollider2D>().size = new Vector2(120, 100);
        return go;
    }

    /// <summary>
    /// The race view. Horses sit in lanes so their localPosition (x, 0) measures straight toward
    /// Line_End; the rejoin lists give the ground and pack x with that many race seconds left.
    /// </summary>
    static void Race(HR_Manager m, Transform root)
    {
        GameObject area = B.Obj("Running_Area", root);
        m._Running_Area_view = area;
        Transform race = B.Obj("Race", area.transform).transform;
        race.localPosition = new Vector3(0, RACE_Y, 0);

        // 3000 px, the distance the ground scrolls in RACE_TIME seconds at GROUND_SPEED (300 *
        // 10).
        float groundStart = GROUND_SPEED * RACE_TIME;
        HR_GroundManager ground = B.Add<HR_GroundManager>("Ground", race);
        ground.transform.localPosition = Vector3.zero;
        B.Set(ground, "Ground_Speed", GROUND_SPEED);
        // On the ground at 800 + 3000 = 3800, so with the ground at x 0 the line is 3000 px, ten
        // seconds of scrolling, to the right of FinishLine_Trigger at 800.
        GameObject line = Trigger("Finish_Line", ground.transform, FINISH_X + groundStart);
        line.tag = "finishline";
        Trigger("FinishLine_Trigger", race, FINISH_X).AddComponent<HR_FinishLine>();
        // At x 740, 60 px before the finish, so the pack crosses it first.
        Trigger("Slomotion_Trigger", race, FINISH_X - 60).AddComponent<HR_Win_Slomotion>();

        GameObject pack = B.Obj("All_Horse", race);
        pack.transform.localPosition = new Vector3(PACK_X, 0, 0);
        pack.AddComponent<HR_All_Horse_Move>();
        m._All_Horse = pack;
        m.All_Hore_Animation = new List<HR_HorseAnimation>();
        for (int n = 1; n <= 12; n++)
        {
            Transform lane = B.Obj("Lane_" + n, pack.transform).transform;
            // Lanes are 22 px apart, from y 121 (lane 1) to y -121 (lane 12), centred on the
            // pack's y 0.
            lane.localPosition = new Vector3(0, 121 - 22 * (n - 1), 0);
            GameObject horse = B.Obj("Horse_" + n, lane);
            horse.transform.localPosition = Vector3.zero;
            horse.tag = "Horse";
            BoxCollider2D body = horse.AddComponent<BoxCollider2D>();
            body.size = new Vector2(40, 18);
            body.isTrigger = true;
            HR_HorseAnimation anim = horse.AddComponent<HR_HorseAnimation>();
            anim.MyNo = n;
            m.All_Hore_Animation.Add(anim);
        }
        GameObject lineEnd = B.Obj("Line_End", pack.transform);
        // 3000 px ahead of the pack, measured in the pack's own coordinates.
        lineEnd.transform.localPosition = new Vector3(3000, 0, 0);

        m.Ground_Rejoin_PosX_List = new List<float>();
        m.Horse_Rejoin_PosX_List = new List<float>();
        // Entry [left] is for that many seconds left. Ground x is -300 * (10 - left): 0 left gives
        // -3000, which puts the line (3800) on the trigger at 800; 10 left gives 0; 30 left gives
        // +6000, and the line then needs 30 s to reach the trigger. Pack x is 100 + 20 * max(10 -
        // left, 0): 0 left gives 300, 4 left gives 220, and 10 or more gives 100.
        for (int left = 0; left < REJOIN_SECONDS; left++)
        {
            float run = Mathf.Max(RACE_TIME - left, 0);
            m.Ground_Rejoin_PosX_List.Add(-GROUND_SPEED * (RACE_TIME - left));
            m.Horse_Rejoin_PosX_List.Add(PACK_X + PACK_DRIFT * run);
        }

        HR_Live_Result live = B.Add<HR_Live_Result>("Live_Result", area.transform);
        live.Line_End_obj = lineEnd;
        live.Horse_No_color_sp = Sprites("Horse_No_", 12);
        live.Live_result_Card = new List<HR_Live_result_card>();
        // Twelve cards, one per horse, kept in creation order.
        for (int i = 0; i < 12; i++)
        {
            HR_Live_result_card card = B.Add<HR_Live_result_card>("Live_Card_" + i, live.transform);
            B.Set(card, "Txt_name", B.Tmp("Txt_Live_" + i, card.transform));
            B.Set(card, "Box_No_IMG", B.Add<Image>("IMG_Live_" + i, card.transform));
            live.Live_result_Card.Add(card);
        }
        HR_First_HorseLine lead = B.Add<HR_First_HorseLine>("First_HorseLine", area.transform);
        B.Set(lead, "Txt_Lead_Horse", B.Tmp("Txt_Lead_Horse", lead.transform));
    }

    static GameObject Trigger(string name, Transform parent, float x)
    {
        GameObject go = B.Obj(name, parent);
        go.transform.localPosition = new Vector3(x, 0, 0);
        BoxCollider2D col = go.AddComponent<BoxCollider2D>();
        // 20 px wide and 300 px tall, centred on the race's y, so each trigger spans -150 to 150
        // and crosses all twelve lanes, whose horses reach from -130 to 130.
        col.size = new Vector2(20, 300);
        col.isTrigger = true;
        return go;
    }

    /// <summary>History and report tabs, date filter, ticket rows and details; shut (scale 0) at start.</summary>
    static HR_GameInfo_Manager InfoPanel(Transform root)
    {
        HR_GameInfo_Manager info = B.Add<HR_GameInfo_Manager>("GameInfo", root);
        Transform p = info.transform;
        // The whole panel starts at scale 0; Build wires BTN_INFO to OPEN_INFO_SCREEN.
        p.localScale = Vector3.zero;
        B.Set(info, "TxtFrom_CAL", B.Text("Txt_From_Date", p));
        B.Set(info, "Txt_To_CAL", B.Text("Txt_To_Date", p));
        B.Set(info, "BG_GAMEHISTORY", B.Add<Image>("BG_GAMEHISTORY", p));
        B.Set(info, "BG_GAMEREPORT", B.Add<Image>("BG_GAMEREPORT", p));
        // Single-sprite lists; [0] takes the only entry, named Tab_Selected0 or Tab_Unselected0.
        B.Set(info, "Select_HISTORY_REPORT_IMG", Sprites("Tab_Selected", 1)[0]);
        B.Set(info, "UN_Select_HISTORY_REPORT_IMG", Sprites("Tab_Unselected", 1)[0]);
        B.Obj("DetailsHeader_History", p);
        B.Obj("DetailsHeader_Report", p);

        // Rows go under Game_InfoContent, the scrolled content.
        ScrollRect scroll = B.Add<ScrollRect>("Scroll_HistAndReport", p);
        B.Set(info, "Scroll_HistAndReport", scroll);
        // The content object is a child of the scroll object, and its RectTransform is read back
        // from that child.
        B.Set(info, "Scroll_Content", B.Obj("Game_InfoContent", scroll.transform).GetComponent<RectTransform>());

        GameObject hist = B.Prefab("PFB_GAME_HIST");
        hist.AddComponent<Image>();
        HR_PFB_History row = hist.AddComponent<HR_PFB_History>();
        // Each history row's button calls that same row's ON_ROW_Click; each text below is named
        // after the field it fills.
        hist.AddComponent<Button>().onClick.AddListener(row.ON_ROW_Click);
        foreach (string f in new[] { "TxtTick_ID", "TxtGame_ID", "Txt_Played", "Txt_Won", "Txt_End", "Txt_Status", "Txt_Drow_TIme", "Txt_Ticket_Time", "Txt_Result" })
            B.Set(row, f, B.Text(f, hist.transform));
        B.Set(info, "PFB_GAME_HIST", hist);
        GameObject report = B.Prefab("PFB_GAME_REPORT");
        HR_PFB_Report rep = report.AddComponent<HR_PFB_Report>();
        foreach (string f in new[] { "TxtName", "TxtPlay", "TxtWin", "TxtClaim", "TxtUnClaim", "TxtEnd", "TxtCOMM", "TxtNTP" })
            B.Set(rep, f, B.Text(f, report.transform));
        B.Set(info, "PFB_GAME_REPORT", report);

        GameObject details = B.Obj("FullDetailsBox", p);
        // The details box starts at scale 0 inside the panel, and its close button is built under
        // it.
        details.transform.localScale = Vector3.zero;
        foreach (string f in new[] { "Txt_TicketID_Details", "Txt_GameID_Details", "Txt_PlaayedAmount_Details", "Txt_Won_Details", "Txt_Result_Details" })
            B.Set(info, f, B.Text(f, details.transform));
        B.Button("BTN_DETAILS_CLOSE", details.transform, info.CLOSE_DETAILS_POP);

        B.Button("BTN_INFO_HISTORY", p, info.CLICK_GAME_HISTORY);
        B.Button("BTN_INFO_REPORT", p, info.CLICK_GAME_REPORT);
        B.Button("BTN_INFO_FROM", p, info.CLICK_FROM_CALANDR);
        B.Button("BTN_INFO_TO", p, info.CLICK_TO_CALANDER);
        B.Button("BTN_INFO_VIEW", p, info.CLICL_VIEW);
        B.Button("BTN_INFO_REFRESH", p, info.CLICK_REFRESH);
        B.Button("BTN_INFO_REPRINT", p, info.CLICL_REPRINT);
        B.Button("BTN_INFO_CLOSE", p, info.CLOSE_INFO_SCREEN);
        // For these four the info manager gets the button's GameObject rather than the Button.
        B.Set(info, "BTN_ALLCLAIM", B.Button("BTN_INFO_ALL_CLAIM", p, info.CLICK_ALL_CLAIM).gameObject);
        B.Set(info, "BTN_DETAILS", B.Button("BTN_INFO_DETAILS", p, info.OPEN_FULL_DETAILS).gameObject);
        B.Set(info, "BTN_CLAIM", B.Button("BTN_INFO_CLAIM", p, info.CLICL_SINGLE_CLAIM).gameObject);
        B.Set(info, "BTN_CENCEL", B.Button("BTN_INFO_CANCEL", p, info.CLICK_CENCEL_BET).gameObject);

        // The date picker: Day1..Day31 write that day into the field that opened it.
        CalendarController calendar = B.Add<CalendarController>("CalendarController", p);
        calendar._calendarPanel = B.Obj("Calendar_Panel", calendar.transform, false);
        for (int d = 1; d <= 31; d++)
        {
            // A copy is made on each pass because the lambda would otherwise capture the single
            // loop variable d, and every button would pick 32 once the loop ends.
            int day = d;
            B.Button("Day" + d, calendar._calendarPanel.transform, () => calendar.PickDay(day));
        }
        return info;
    }

    /// <summary>
    /// Builds count sprites named name plus index, from name0 to name(count - 1).
    /// </summary>
    static List<Sprite> Sprites(string name, int count)
    {
        List<Sprite> list = new List<Sprite>();
        for (int i = 0; i < count; i++)
            list.Add(new Sprite { name = name + i });
        return list;
    }
}
