using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using B = Build;

/// <summary>
/// The FunTarget scene: the wheel, the countdown, the board (chips and the numbers 0-9), the
/// last ten results, the winner screen and the info panel.
/// </summary>
public static class Scene_FunTarget
{
    public static void Build()
    {
        Transform root = B.Obj("FunTarget").transform;

        // Sound: SFX 0 button, 2 spin, 3 winner, 4 last-10-seconds warning.
        B.Sound(root);

        // Wheel: 20 slots of 18 degrees; the ball animator plays Fun1-3 when it stops.
        Fun_Spinner spinner = B.Add<Fun_Spinner>("Fun_Spinner", root);
        spinner.Spin_Rect = B.Add<Image>("Wheel", spinner.transform).GetComponent<RectTransform>();
        spinner.animationCurves = new List<AnimationCurve> { AnimationCurve.EaseInOut(0, 0, 1, 1) };
        spinner.FunBallAnim_Object = B.Obj("FunBall", spinner.transform, false);
        spinner.FunBallAnim_Object.AddComponent<Animator>();

        Fun_TimerHendler timer = B.Add<Fun_TimerHendler>("Fun_Timer", root);
        B.Set(timer, "TXT_Timer_Counter", B.Text("Txt_Timer", timer.transform, "0"));

        Fun_History history = B.Add<Fun_History>("Fun_History", root);
        history.Txt_History_List = new List<TextMeshProUGUI>();
        for (int i = 0; i < 10; i++)
            history.Txt_History_List.Add(B.Tmp("Txt_History_" + i, history.transform));

        // Info panel, shut (scale 0) until BTN_INFO; the ten tables' panel and rows ROW_1, ROW_2, ...
        Fun_GameInfo info = B.Add<Fun_GameInfo>("Fun_GameInfo", root);
        info.transform.localScale = Vector3.zero;
        Scene_Tables.InfoPanel(info, "BTN_INFO_");

        // Board
        Fun_Manager m = B.Add<Fun_Manager>("Fun_Manager", root);
        B.Set(m, "TxtGameID", B.Tmp("TxtGameID", root));
        B.Set(m, "TxtTotalBalance", B.Tmp("TxtTotalBalance", root, "0"));
        B.Set(m, "TxtWinChips", B.Tmp("TxtWinChips", root, "0"));
        B.Set(m, "TxtPlayChips", B.Tmp("TxtPlayChips", root, "0"));
        B.Set(m, "Txt_DROW_TIME", B.Tmp("Txt_DROW_TIME", root));
        m.TxtAdminText = B.Text("TxtAdminText", root);
        B.Set(m, "Txt_SpinValue", B.Text("Txt_SpinValue", root));
        // Auto claim starts off: wins wait in the win field for a claim.
        Toggle ac = B.Add<Toggle>("Toggle_AC", root);
        ac.isOn = false;
        B.Set(m, "Toggle_AC", ac);
        ac.onValueChanged.AddListener(m.AC);
        m.SpinDimondAnimator = B.Add<Animator>("SpinDimond", root);
        m.SpinDimondAnimator.enabled = false;

        List<Button> numbers = new List<Button>();
        List<Text> stakes = new List<Text>();
        for (int i = 0; i < 10; i++)
        {
            int n = i;
            numbers.Add(B.Button("Number_" + n, root, () => m.ADD_CHIP(n)));
            stakes.Add(B.Text("Txt_Stake_" + n, numbers[n].transform, "0"));
        }
        B.Set(m, "Number_BTN_LIST", numbers);
        B.Set(m, "Txt_Stake_LIST", stakes);
        foreach (int v in new[] { 10, 20, 50, 100, 500 })
            B.Text("Txt_Chip", B.Button("Chip_" + v, root, () => m.SELECT_CHIP(v)).transform, v.ToString());

        m.BTN_BET = B.Button("BTN_BET", root, m.BET_SEND);
        m.BTN_CLEAR = B.Button("BTN_CLEAR", root, m.CLICK_CLEAR);
        B.Button("BTN_REPET", root, m.CLICK_REPET);
        m.BTN_CENCEL_BET = B.Button("BTN_CENCEL_BET", root, m.CLICK_CENCEL_BET);
        B.Button("BTN_CLOSE", root, m.CLOSE_GAME);
        B.Button("BTN_INFO", root, info.CLICK_GAME_HISTORY);

        GameObject winner = B.Obj("WinnerScreen", root);
        winner.transform.localScale = Vector3.zero;
        B.Set(m, "WinnerScreen", winner);
        B.Set(m, "Txt_WinnerNumber", B.Text("Txt_WinnerNumber", winner.transform));
        B.Set(m, "Txt_WinAmount", B.Text("Txt_WinAmount", winner.transform));
    }
}
