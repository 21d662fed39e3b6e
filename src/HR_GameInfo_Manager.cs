/*
 * Drives the horse-racing history and report screen. Button handlers send socket requests, and
 * GAME_HISTORY_DATA_SET and GAME_REPORT_DATA_SET rebuild the scrolling list from the reply's
 * game_lists array. OpenedHistory records which tab is active and decides which request View and
 * Refresh send. Every rebuild first runs Destroyee_junk, which destroys the old rows held in
 * JunkList and drops the stored selection and reprint data. SET_DetailsPAGE fills the details
 * labels and stores the row data that Reprint prints on the history tab; on the report tab the
 * first report entry is stored instead.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class HR_GameInfo_Manager : MonoBehaviour
{
    /// <summary>
    /// Start sets this to the instance; CLICL_SINGLE_CLAIM reads its own selected ticket ID through
    /// it.
    /// </summary>
    public static HR_GameInfo_Manager Inst;

    [SerializeField] private Text TxtFrom_CAL, Txt_To_CAL;
    [SerializeField] private Image BG_GAMEHISTORY, BG_GAMEREPORT;
    [SerializeField] private Sprite Select_HISTORY_REPORT_IMG, UN_Select_HISTORY_REPORT_IMG;
    [SerializeField] private GameObject PFB_GAME_HIST, PFB_GAME_REPORT;


    /// <summary>
    /// Every rebuild resets these, so a single claim sends only a ticket ID assigned after the
    /// current list was built.
    /// </summary>
    public string SelectedRow_DATA_ID, SelectedRow_DATA_TicketID;
    /// <summary>
    /// True while the history tab is shown and false on the report tab; CLICL_VIEW, CLICK_REFRESH
    /// and CLICL_REPRINT branch on it.
    /// </summary>
    bool OpenedHistory = false;
    [SerializeField] private Text Txt_TicketID_Details, Txt_GameID_Details, Txt_PlaayedAmount_Details, Txt_Won_Details, Txt_Result_Details;
    [SerializeField] private GameObject BTN_ALLCLAIM, BTN_DETAILS, BTN_CLAIM, BTN_CENCEL;

    /// <summary>
    /// RePrintData comes from SET_DetailsPAGE and RePrint_ReportData from the first entry of the
    /// last report list; both are null after a rebuild until set again.
    /// </summary>
    JSONObject RePrintData,RePrint_ReportData;

    [SerializeField] private ScrollRect Scroll_HistAndReport;
    [SerializeField] private RectTransform Scroll_Content;

    private void Start()
    {
        Inst = this;

        System.DateTime time = System.DateTime.Now;
        // Both labels start at today's date in d/M/yyyy form without zero padding, so the View
        // range defaults to today through today.
        TxtFrom_CAL.text = Txt_To_CAL.text = time.ToString("d/M/yyyy");
    }

    /// <summary>
    /// Shows the history-only buttons when action is false and hides them when true by setting
    /// their scale to one or zero, so the objects stay active.
    /// </summary>
    void BUTON_HIDE(bool action)
    {
        if (action == false)
        {
            BTN_ALLCLAIM.transform.localScale = Vector3.one;
            BTN_DETAILS.transform.localScale = Vector3.one;
            BTN_CLAIM.transform.localScale = Vector3.one;
            BTN_CENCEL.transform.localScale = Vector3.one;
        }
        else
        {
            BTN_ALLCLAIM.transform.localScale = Vector3.zero;
            BTN_DETAILS.transform.localScale = Vector3.zero;
            BTN_CLAIM.transform.localScale = Vector3.zero;
            BTN_CENCEL.transform.localScale = Vector3.zero;
        }
    }



    #region =========== HISTORY & REPORT SETUP ============
    public void GAME_HISTORY_DATA_SET(JSONObject data)
    {
        // Scrolling stays off while rows are replaced, and Scroll_START turns it back on after
        // moving the content to its origin.
        Scroll_HistAndReport.enabled = false;
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();

        // Builds one row per game_lists entry under the object named Game_InfoContent; an empty
        // array leaves the list empty.
        for (int i = 0; i < data["game_lists"].Count; i++)
        {
            GameObject Create = Instantiate(PFB_GAME_HIST, GameObject.Find("Game_InfoContent").transform);
            JunkList.Add(Create);
            Create.GetComponent<HR_PFB_History>().SET_DATA(data["game_lists"][i]);
            // The first row's click handler runs right away, so the first entry starts selected
            // without a tap.
            if (i.Equals(0)) Create.GetComponent<HR_PFB_History>().ON_ROW_Click();
        }
        Scroll_START();
    }

    public void GAME_REPORT_DATA_SET(JSONObject data)
    {
        Scroll_HistAndReport.enabled = false;
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();

        for (int i = 0; i < data["game_lists"].Count; i++)
        {
            GameObject Create = Instantiate(PFB_GAME_REPORT, GameObject.Find("Game_InfoContent").transform);
            JunkList.Add(Create);
            Create.GetComponent<HR_PFB_Report>().SET_DATA(data["game_lists"][i]);
            // Only the first report entry is kept for Reprint; with an empty list it stays null
            // after the clear, and Reprint just hides the loader.
            if (i.Equals(0)) RePrint_ReportData = data["game_lists"][i];
        }
        Scroll_START();
    }

    /// <summary>
    /// Runs before each rebuild and when the screen closes.
    /// </summary>
    void Destroyee_junk()
    {
        HR_EventSetup.Inst.EVENT_SYSTEM_CLEAR();
        // The stored row data goes with the rows, so Reprint, Claim and Cancel act only on a
        // listed row.
        RePrintData = RePrint_ReportData = null;
        SelectedRow_DATA_ID = SelectedRow_DATA_TicketID = "";

        // Destroy takes effect at the end of the frame, so JunkList is emptied at once and new
        // rows can be added in the same call.
        for (int i = 0; i < JunkList.Count; i++)
        {
            Destroy(JunkList[i]);
        }
        JunkList.Clear();
    }
    void Scroll_START()
    {
        // Resets the content position so a new list opens at its start instead of at the old
        // scroll offset.
        Scroll_Content.anchoredPosition3D = Vector3.zero;
        Scroll_HistAndReport.enabled = true;
    }

    #endregion

    #region ========= BUTTON =============
    public void CLOSE_INFO_SCREEN()
    {
        HR_SoundManager.Inst.PlaySFX(0);
        Destroyee_junk();
        // Also hides the calendar panel, so an open picker does not stay on screen while the panel
        // tweens shut over 0.3 s.
        CalendarController.Inst._calendarPanel.SetActive(false);
        GS.Inst.iTwin_Close(gameObject, 0.3f);
    }
    public void OPEN_INFO_SCREEN()
    {
        HR_SoundManager.Inst.PlaySFX(0);

        OpenedHistory = true;
        // Requests the undated history, then opens the panel on the history tab.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.HORSE_RACING_GAME_HISTORY());
        GS.Inst.iTwin_Open(gameObject);
        SEE_GAME_HISTORY();
    }

    private void SEE_GAME_HISTORY()
    {
        OpenedHistory = true;
        BG_GAMEHISTORY.sprite = Select_HISTORY_REPORT_IMG;
        BG_GAMEREPORT.sprite = UN_Select_HISTORY_REPORT_IMG;
        // GameObject.Find returns only active objects, so the headers are toggled by scale and
        // stay findable for the next switch.
        GameObject.Find("DetailsHeader_History").transform.localScale = Vector3.one;
        GameObject.Find("DetailsHeader_Report").transform.localScale = Vector3.zero;
        BUTON_HIDE(false);
    }

    private void SEE_GAME_REPORT()
    {
        OpenedHistory = false;
        BG_GAMEREPORT.sprite = Select_HISTORY_REPORT_IMG;
        BG_GAMEHISTORY.sprite = UN_Select_HISTORY_REPORT_IMG;
        GameObject.Find("DetailsHeader_Report").transform.localScale = Vector3.one;
        GameObject.Find("DetailsHeader_History").transform.localScale = Vector3.zero;
        BUTON_HIDE(true);
    }

    public void CLICK_GAME_HISTORY()
    {
        HR_SoundManager.Inst.PlaySFX(0);
        // The loader stays up until the matching data callback stops it.
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.HORSE_RACING_GAME_HISTORY());
        SEE_GAME_HISTORY();
        
    }
    public void CLICK_GAME_REPORT()
    {
        HR_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.HORSE_RACING_REPORT());
        SEE_GAME_REPORT();
        
    }

    public void CLICK_FROM_CALANDR()
    {
        HR_SoundManager.Inst.PlaySFX(0);
        // Places the calendar at x = -150 for the From date, or 116 for the To date, keeping its
        // current y. The label passed to ShowCalendar is the one CLICL_VIEW later reads.
        GameObject.Find("CalendarController").transform.localPosition = new Vector3(-150, GameObject.Find("CalendarController").transform.localPosition.y, 0);
        CalendarController.Inst.ShowCalendar(TxtFrom_CAL);
    }
    public void CLICK_TO_CALANDER()
    {
        HR_SoundManager.Inst.PlaySFX(0);
        GameObject.Find("CalendarController").transform.localPosition = new Vector3(116, GameObject.Find("CalendarController").transform.localPosition.y, 0);
        CalendarController.Inst.ShowCalendar(Txt_To_CAL);
    }
    public void CLICL_VIEW()
    {
        HR_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        // Sends the active tab's request with true and the From and To texts; Refresh sends the
        // same requests without them.
        if (OpenedHistory == false) SocketHandler.Inst.SendData(SocketEventManager.Inst.HORSE_RACING_REPORT(true, TxtFrom_CAL.text, Txt_To_CAL.text));
        else SocketHandler.Inst.SendData(SocketEventManager.Inst.HORSE_RACING_GAME_HISTORY(true, TxtFrom_CAL.text, Txt_To_CAL.text));
    }

    public void CLICL_SINGLE_CLAIM()
    {
        HR_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        // Claims only the selected ticket ID, which a rebuild resets.
        SocketHandler.Inst.SendData(SocketEventManager.Inst.HORSE_RACING_CLAIM_TICKET(Inst.SelectedRow_DATA_TicketID));
    }
    public void CLICL_REPRINT()
    {
        HR_SoundManager.Inst.PlaySFX(0);
        // Reprint does nothing unless printing is enabled. On the report tab it prints the stored
        // report entry and returns. On the history tab it prints only when SET_DetailsPAGE has
        // stored non-empty data. With nothing stored the loader is hidden again; after a print,
        // PrintFiles hides it.
        if (GS.Inst.Print_V == true)
        {
            PreeLoader.Inst.Show();
            if (OpenedHistory == false) { if (RePrint_ReportData != null) PrintingManager.Instance.GenerateFileForPrint_REPORT(RePrint_ReportData); else PreeLoader.Inst.Stop_Loader(); return; }

            if (RePrintData != null && RePrintData.ToString() != "") PrintingManager.Instance.GetTicketDataForPrint(RePrintData);
            else PreeLoader.Inst.Stop_Loader();
        }
    }

    public void CLICK_ALL_CLAIM()
    {
        HR_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.HORSE_RACING_ALL_CLAIM());
    }
    public void CLICK_REFRESH()
    {
        HR_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        // Re-sends the default, undated request for whichever tab is active.
        if (OpenedHistory == true) SocketHandler.Inst.SendData(SocketEventManager.Inst.HORSE_RACING_GAME_HISTORY());
        else SocketHandler.Inst.SendData(SocketEventManager.Inst.HORSE_RACING_REPORT());
    }
    public void CLICK_CENCEL_BET()
    {
        HR_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.HORSE_RACING_CANCEL_BET());
    }
    public void OPEN_FULL_DETAILS()
    {
        HR_SoundManager.Inst.PlaySFX(0);
        // FullDetailsBox must stay active for GameObject.Find to reach it here and in
        // CLOSE_DETAILS_POP.
        GS.Inst.iTwin_Open(GameObject.Find("FullDetailsBox"));
    }
    public void SET_DetailsPAGE(string ticketid, string gameid, string totplayed, string resultName, string mainWon,JSONObject Data)
    {
        Txt_TicketID_Details.text = ticketid;
        Txt_GameID_Details.text = gameid;
        // Amounts get a rupee prefix, e.g. totplayed "50" shows as "₹50".
        Txt_PlaayedAmount_Details.text = "₹" + totplayed;
        Txt_Result_Details.text = resultName;
        Txt_Won_Details.text = "₹" + mainWon;

        // CLICL_REPRINT prints this row's JSON while the history tab is active.
        RePrintData = Data;
    }

    public void CLOSE_DETAILS_POP()
    {
        HR_SoundManager.Inst.PlaySFX(0);
        GS.Inst.iTwin_Close(GameObject.Find("FullDetailsBox"), 0.3f);
    }

    #endregion


    /// <summary>
    /// Holds the rows built by the data-set methods, so Destroyee_junk can remove them before the
    /// next list.
    /// </summary>
    private List<GameObject> JunkList = new List<GameObject>();

}
