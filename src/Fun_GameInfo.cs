using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Info panel of the Fun Target table: past tickets (history) and the report, one row a
/// game_lists entry. A history row click selects that ticket for claim and cancel.
/// </summary>
public class Fun_GameInfo : MonoBehaviour
{
    public static Fun_GameInfo Inst;

    public string SelectedRow_DATA_ID, SelectedRow_DATA_TicketID;
#pragma warning disable 0649
    [SerializeField] private GameObject PFB_ROW;
    [SerializeField] private Transform Game_InfoContent;
#pragma warning restore 0649
    private static readonly string[] STATUS = { "", "Canceled", "Not claim", "Claim", "Loss" };
    private List<GameObject> JunkList = new List<GameObject>();

    private void Awake()
    {
        Inst = this;
    }

    #region =========== HISTORY & REPORT SETUP ============
    public void GAME_HISTORY_DATA_SET(JSONObject data)
    {
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();
        for (int i = 0; i < data["game_lists"].Count; i++)
        {
            JSONObject row = data["game_lists"][i];
            GameObject Create = NEW_ROW(i, F(row, "ticket_id") + "  " + F(row, "game_id") + "  Played " + F(row, "total_bet_amount")
                + "  Won " + F(row, "total_win_amount") + "  " + STATUS[int.Parse(F(row, "status"))] + "  Result " + F(row, "result_card") + "  " + F(row, "draw_time"));
            Create.GetComponent<Button>().onClick.AddListener(() => ON_ROW_CLICK(Create, row));
            // The first row is selected without a tap, as on the horse table.
            if (i == 0) ON_ROW_CLICK(Create, row);
        }
    }

    public void GAME_REPORT_DATA_SET(JSONObject data)
    {
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();
        for (int i = 0; i < data["game_lists"].Count; i++)
        {
            JSONObject row = data["game_lists"][i];
            NEW_ROW(i, F(row, "user_name") + "  Play " + F(row, "play_amount") + "  Win " + F(row, "win_amount") + "  Claim " + F(row, "claim_amount")
                + "  Unclaim " + F(row, "unclaim_amount") + "  End " + F(row, "end_amount") + "  Comm " + F(row, "commission_amount") + "  NTP " + F(row, "ntp_amount"));
        }
    }

    GameObject NEW_ROW(int i, string text)
    {
        GameObject Create = Instantiate(PFB_ROW, Game_InfoContent);
        Create.name = "Row_" + (i + 1);
        Create.GetComponentInChildren<Text>().text = text;
        JunkList.Add(Create);
        return Create;
    }

    string F(JSONObject data, string key)
    {
        return data.GetField(key).ToString().Trim(Casino_Config.Inst.trim_char_arry);
    }

    void ON_ROW_CLICK(GameObject row, JSONObject data)
    {
        SelectedRow_DATA_ID = F(data, "_id");
        SelectedRow_DATA_TicketID = F(data, "ticket_id");
        for (int i = 0; i < JunkList.Count; i++)
        {
            JunkList[i].GetComponent<Image>().color = JunkList[i] == row ? Color.green : Color.white;
        }
    }

    void Destroyee_junk()
    {
        for (int i = 0; i < JunkList.Count; i++)
        {
            Destroy(JunkList[i]);
        }
        JunkList.Clear();
    }
    #endregion

    #region ========= BUTTON =============
    public void OPEN_INFO_SCREEN()
    {
        GS.Inst.iTwin_Open(gameObject);
        CLICK_GAME_HISTORY();
    }
    public void CLOSE_INFO_SCREEN()
    {
        HR_SoundManager.Inst.PlaySFX(0);
        Destroyee_junk();
        GS.Inst.iTwin_Close(gameObject, 0.3f);
    }
    public void CLICK_GAME_HISTORY()
    {
        HR_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_GAME_HISTORY(false, "", ""));
    }
    public void CLICK_GAME_REPORT()
    {
        HR_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_REPORT(false, "", ""));
    }
    public void CLICK_SINGLE_CLAIM()
    {
        HR_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_CLAIM(SelectedRow_DATA_TicketID));
    }
    public void CLICK_ALL_CLAIM()
    {
        HR_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_ALL_CLAIM());
    }
    public void CLICK_CENCEL_BET()
    {
        HR_SoundManager.Inst.PlaySFX(0);
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_CANCEL_BET());
    }
    #endregion
}
