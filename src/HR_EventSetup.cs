/*
 * Holds static events for bet-chip selection and table-row selection. The raise methods fire an
 * event only when it has subscribers. The clear methods drop all handlers, and handlers on static
 * events otherwise stay registered until they are removed.
 */
using UnityEngine.Events;
using System;
using UnityEngine;

public class HR_EventSetup : MonoBehaviour
{
    public static HR_EventSetup Inst;
    #region REGION MANAGING BET BUTTON SELECTION
    public static event Action<string> BetSelect_HR;
    public static event Action<string> Game_History_Row_Selected;
    public static event Action<string> Game_Report_Row_Selected;

    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
    }

    public static void SELECTED_HISTORY_ROW(string nameselected)
    {
        if (Game_History_Row_Selected != null)
        {
            Game_History_Row_Selected(nameselected);
        }
    }

    public static void SelectedBET_HR(string nameselected)
    {
        if (BetSelect_HR != null)
        {
            BetSelect_HR(nameselected);
        }
    }

    public void EVENT_SYSTEM_CLEAR()
    {
        Game_History_Row_Selected = null;
        Game_Report_Row_Selected = null;
    }

    /// <summary>
    /// After this, chips respond again only once they re-subscribe in OnEnable.
    /// </summary>
    public void BET_SYSTEM_CLEAR()
    {
        BetSelect_HR = null;
    }

    #endregion
}
