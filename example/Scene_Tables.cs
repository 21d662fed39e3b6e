using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using B = Build;

/// <summary>
/// The scenes of the ten other tables. Each holds the same objects, named alike: the table's
/// manager with its texts (TxtGameID, TxtTotalBalance, TxtWinChips, TxtPlayChips, Txt_DROW_TIME,
/// Txt_UserName, TxtTimer, TxtResult, TxtAdminText), the winner screen, the last ten results
/// (Txt_History_1..10), BTN_INFO and BTN_CLOSE, and the info panel (shut, scale 0) with
/// BTN_HISTORY, BTN_REPORT, BTN_CLAIM, BTN_ALL_CLAIM, BTN_CANCEL, BTN_INFO_CLOSE and its rows
/// ROW_1, ROW_2, ... The bet board: Chip_10..Chip_500, one button a bet key named as the key,
/// BTN_BET, BTN_CLEAR, BTN_REPET (not on DoubleChance) and Toggle_AC. Then what a table has of its
/// own: the result wheel of Roulate_00 and Roulate_Mini (Wheel, one slot a number, Ball), the centre
/// card of UndeBahar (Center_WinCardImage) and the scan field of SpinToWin and Sorat (Input_Claim_Ticket).
/// </summary>
public static class Scene_Tables
{
    // Wheel orders: the American wheel of Roulate_00, the European one of Roulate_Mini.
    static readonly string[] Wheel_00 = "0 28 9 26 30 11 7 20 32 17 5 22 34 15 3 24 36 13 1 00 27 10 25 29 12 8 19 31 18 6 21 33 16 4 23 35 14 2".Split(' ');
    static readonly string[] Wheel_0 = "0 32 15 19 4 21 2 25 17 34 6 27 13 36 11 30 8 23 10 5 24 16 33 1 20 14 31 9 22 18 29 7 28 12 35 3 26".Split(' ');

    // Bet keys, as the ticket printer reads them: cards are suit (c, f, k, l) and rank, the roulettes
    // number keys and the named bets of Replace_Key_Roullete00, Sorat the names of Replace_Key_Sorat.
    static string[] Cards(int hi) => "cfkl".SelectMany(suit => Enumerable.Range(11, hi - 10).Select(n => suit + "-" + n)).ToArray();
    static string[] Numbers(int count, params string[] more) => Enumerable.Range(0, count).Select(n => n.ToString()).Concat(more).ToArray();
    static readonly string[] Roulette = Numbers(37, "Red_Chokadi", "Black_Chokadi", "2To1_FirstRow", "2To1_SecondRow", "2To1_ThirdRow");
    static readonly string[] Sorat = { "Amrela", "Ball", "Sun", "Lamp", "Cow", "WatterDoll", "Kite", "Gariyo", "Rose", "Butterfly", "Egle", "Rebit" };

    public static void Build(string sceneName)
    {
        switch (sceneName)
        {
            case "16LuckyCards": Table<Lucky16_Manager, Lucky16_GameInfo_Manager, Lucky16_CardHistoryManager>(sceneName, Cards(14)); break;
            case "12LuckyCards": Table<Lucky12_Manager, Lucky12_GameInfo_Manager, Table_History>(sceneName, Cards(13)); break;
            case "DoubleChance": Table<DoubleChanceHendler, Tripple_GameInfoManager, Tripple_WinHistoryManager>(sceneName, Numbers(10)); break;
            case "Roulate_00": Spinner<Roullate00_Result_Spinner>(Table<Roullate00_Manager, Roullate00_GameInfo_Manager, Roullate00_NumberHistory_Manager>(sceneName, Roulette.Append("00").ToArray()), Wheel_00); break;
            case "Roulate_0": Table<Roullate_0_Manager, Roullate_0_GameInfo_Manager, Roullate_0_10Card_History>(sceneName, Roulette); break;
            case "Roulate_Mini": Spinner<Roullate_Mini_ResultSpinner>(Table<Roullate_Mini_Manager, Roullate_Mini_GameInfo_Manager, Roullate_Mini_10CardHiistory>(sceneName, Roulette), Wheel_0); break;
            case "European_Roullate": Table<EU_Manager, EU_GameInfo, EU_10Card_History>(sceneName, Roulette); break;
            case "SpinToWin": ScanTicket(Table<Spintowin_Manager, Spintowin_GameInfo, Spintowin_History>(sceneName, Numbers(10))); break;
            case "Sorat": ScanTicket(Table<Sorat_Manager, Sorat_GameInfo, Sorat_History>(sceneName, Sorat)); break;
            case "UndeBahar": CentreCard(Table<UB_Manager, UB_GameInfo, UB_History>(sceneName, new[] { "A", "B" })); break;
        }
    }

    static TM Table<TM, TI, TH>(string sceneName, string[] keys) where TM : Table_Manager where TI : Table_GameInfo where TH : Table_History
    {
        Transform root = B.Obj(sceneName).transform;

        TH history = B.Add<TH>(typeof(TH).Name, root);
        history.Txt_History_List = new List<TextMeshProUGUI>();
        for (int i = 1; i <= 10; i++)
            history.Txt_History_List.Add(B.Tmp("Txt_History_" + i, history.transform));

        // Info panel, shut (scale 0) until BTN_INFO; the horse table's row prefabs.
        TI info = B.Add<TI>(typeof(TI).Name, root);
        info.transform.localScale = Vector3.zero;
        InfoPanel(info, "BTN_");

        TM m = B.Add<TM>(typeof(TM).Name, root);
        foreach (string field in new[] { "TxtGameID", "TxtTotalBalance", "TxtWinChips", "TxtPlayChips", "Txt_DROW_TIME", "Txt_UserName", "TxtTimer", "TxtResult" })
            B.Set(m, field, B.Tmp(field, root));
        m.TxtAdminText = B.Text("TxtAdminText", root);
        B.Set(m, "History", history);
        GameObject winner = B.Obj("WinnerScreen", root);
        winner.transform.localScale = Vector3.zero;
        B.Set(m, "WinnerScreen", winner);
        B.Set(m, "Txt_WinnerCard", B.Tmp("Txt_WinnerCard", winner.transform));
        B.Set(m, "Txt_WinAmount", B.Tmp("Txt_WinAmount", winner.transform));

        B.Button("BTN_INFO", root, info.CLICK_GAME_HISTORY);
        B.Button("BTN_CLOSE", root, m.CLOSE_GAME);

        // The bet board; the keys go before the wheel's slots, so a number finds its key first.
        foreach (string key in keys)
            B.Button(key, root, () => m.MARK_KEY(key));
        foreach (int v in new[] { 10, 20, 50, 100, 500 })
            B.Text("Txt_Chip", B.Button("Chip_" + v, root, () => m.SELECT_CHIP(v)).transform, v.ToString());
        B.Button("BTN_BET", root, m.BET_SEND);
        B.Button("BTN_CLEAR", root, m.CLICK_CLEAR);
        if (sceneName != "DoubleChance")
            B.Button("BTN_REPET", root, m.CLICK_REPET);
        // Auto claim starts off, as on the server: wins wait for a claim.
        Toggle ac = B.Add<Toggle>("Toggle_AC", root);
        ac.isOn = false;
        B.Set(m, "Toggle_AC", ac);
        ac.onValueChanged.AddListener(m.AC);
        return m;
    }

    /// <summary>The info panel's rows content, its row prefabs and its buttons, named prefix + HISTORY, REPORT, ...</summary>
    internal static void InfoPanel(Table_GameInfo info, string prefix)
    {
        B.Obj("Game_InfoContent", info.transform);
        B.Set(info, "PFB_GAME_HIST", Row<HR_PFB_History>("PFB_GAME_HIST", "TxtTick_ID", "TxtGame_ID", "Txt_Played", "Txt_Won", "Txt_End",
            "Txt_Status", "Txt_Drow_TIme", "Txt_Ticket_Time", "Txt_Result"));
        B.Set(info, "PFB_GAME_REPORT", Row<HR_PFB_Report>("PFB_GAME_REPORT", "TxtName", "TxtPlay", "TxtWin", "TxtClaim", "TxtUnClaim", "TxtEnd",
            "TxtCOMM", "TxtNTP"));
        B.Button(prefix + "HISTORY", info.transform, info.CLICK_GAME_HISTORY);
        B.Button(prefix + "REPORT", info.transform, info.CLICK_GAME_REPORT);
        B.Button(prefix + "CLAIM", info.transform, info.CLICK_CLAIM);
        B.Button(prefix + "ALL_CLAIM", info.transform, info.CLICK_ALL_CLAIM);
        B.Button(prefix + "CANCEL", info.transform, info.CLICK_CENCEL_BET);
        B.Button("BTN_INFO_CLOSE", info.transform, info.CLOSE_INFO_SCREEN);
    }

    /// <summary>A row prefab: a button with one Text a field of its row script.</summary>
    static GameObject Row<T>(string name, params string[] fields) where T : Component
    {
        GameObject row = B.Prefab(name);
        row.AddComponent<Image>();
        row.AddComponent<Button>();
        T script = row.AddComponent<T>();
        foreach (string field in fields)
            B.Set(script, field, B.Text(field, row.transform));
        return row;
    }

    /// <summary>The result wheel: the slots on a circle in wheel order, the ball on the first.</summary>
    static void Spinner<T>(Table_Manager m, string[] numbers) where T : Table_Result_Spinner
    {
        T spinner = B.Add<T>(typeof(T).Name, m.transform.parent);
        spinner.Wheel = B.Obj("Wheel", spinner.transform).transform;
        for (int i = 0; i < numbers.Length; i++)
        {
            double angle = 2 * Math.PI * i / numbers.Length;
            B.Obj(numbers[i], spinner.Wheel).transform.localPosition = new Vector3(100 * (float)Math.Sin(angle), 100 * (float)Math.Cos(angle), 0);
        }
        spinner.Ball = B.Obj("Ball", spinner.Wheel).transform;
        spinner.Ball.localPosition = spinner.Wheel.GetChild(0).localPosition;
    }

    static void CentreCard(UB_Manager m)
    {
        m.Center_WinCardImage = B.Add<Image>("Center_WinCardImage", m.transform.parent);
    }

    static void ScanTicket(Table_Manager m)
    {
        Spintowin_ScanTicket scan = B.Add<Spintowin_ScanTicket>("Spintowin_ScanTicket", m.transform.parent);
        scan.Input_Claim_Ticket = B.Add<TMP_InputField>("Input_Claim_Ticket", scan.transform);
        scan.Table = m;
    }
}
