/*
 * Shows one ticket row in the game history list. SET_DATA fills its labels from a ticket JSON and
 * keeps the JSON for the detail page. Rows coordinate selection through HR_EventSetup's
 * Game_History_Row_Selected event. A click stores the row's ids in HR_GameInfo_Manager and raises
 * the event, and each enabled row then turns green and pushes its details if the ticket id
 * matches, or turns white otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class HR_PFB_History : MonoBehaviour
{
    /// <summary>
    /// Set in Start, so with many rows it refers to whichever row started last.
    /// </summary>
    public static HR_PFB_History Inst;
#pragma warning disable 0649
    [SerializeField] private Text TxtTick_ID;
    [SerializeField] private Text TxtGame_ID;
    [SerializeField] private Text Txt_Played;
    [SerializeField] private Text Txt_Won;
    [SerializeField] private Text Txt_End;
    [SerializeField] private Text Txt_Status;

    [SerializeField] private Text Txt_Drow_TIme;
    [SerializeField] private Text Txt_Ticket_Time;
    [SerializeField] private Text Txt_Result;
    #pragma warning restore 0649
    public string _id;

    private JSONObject DATA;
    void Start()
    {
        Inst = this;
    }
    public void ON_ROW_Click()
    {
        HR_GameInfo_Manager.Inst.SelectedRow_DATA_ID = _id;
        HR_GameInfo_Manager.Inst.SelectedRow_DATA_TicketID = TxtTick_ID.text;
        HR_EventSetup.SELECTED_HISTORY_ROW(TxtTick_ID.text);
    }
    /// <summary>
    /// Subscribing only while enabled keeps hidden rows from reacting to selection.
    /// </summary>
    private void OnEnable()
    {
        HR_EventSetup.Game_History_Row_Selected += IM_SELECTED;
    }
    public void OnDisable()
    {
        HR_EventSetup.Game_History_Row_Selected -= IM_SELECTED;
    }
    private void IM_SELECTED(string TickID)
    {
        // Matching is by ticket text. Rows with the same id would all turn green, and the last one
        // to handle the event sets the detail page.
        if (TickID.Equals(TxtTick_ID.text))
        {
            this.GetComponent<Image>().color = Color.green;
            HR_GameInfo_Manager.Inst.SET_DetailsPAGE(TxtTick_ID.text, TxtGame_ID.text, Txt_Played.text, Txt_Result.text, Txt_Won.text, DATA);
            HR_GameInfo_Manager.Inst.SelectedRow_DATA_TicketID = TxtTick_ID.text;
        }
        else
        {
            this.GetComponent<Image>().color = Color.white;
        }
    }
    private void IM_NOT_SELECTED(string TxtName_data)
    {
        this.GetComponent<Image>().color = Color.white;
    }
    public void SET_DATA(JSONObject data)
    {
        DATA = data;
        TxtTick_ID.text = data.GetField("ticket_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtGame_ID.text = data.GetField("game_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Played.text = data.GetField("total_bet_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Won.text = data.GetField("total_win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // Net amount is played minus won, parsed back from the labels just set; for example, 100
        // played and 30 won gives 70.
        Txt_End.text = (double.Parse(Txt_Played.text) - double.Parse(Txt_Won.text)).ToString();
        int ticket_status = int.Parse(data.GetField("status").ToString().Trim(Casino_Config.Inst.trim_char_arry));
        Txt_Result.text = data.GetField("result_card").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Drow_TIme.text = data.GetField("draw_time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        Txt_Ticket_Time.text = data.GetField("createdAt").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        _id = data.GetField("_id").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        // Status codes 0 to 4 map to labels, and any other code leaves the previous status text.
        switch (ticket_status)
        {
            case 0: Txt_Status.text = ""; break;
            case 1: Txt_Status.text = "Canceled"; break;
            case 2: Txt_Status.text = "Not claim"; break;
            case 3: Txt_Status.text = "Claim"; break;
            case 4: Txt_Status.text = "Loss"; break;
            default:
                break;
        }
    }
}
