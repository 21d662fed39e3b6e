using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Info panel of the ten other tables and Fun Target, as HR_GameInfo_Manager is of the horse table: past tickets
/// (history) and the report, in rows of the horse table's row prefabs. A history row click selects
/// that ticket for cancel. Each table's panel holds its own Inst and its requests.
/// </summary>
public abstract class Table_GameInfo : MonoBehaviour
{
    public string SelectedRow_DATA_ID;
#pragma warning disable 0649
    [SerializeField] private GameObject PFB_GAME_HIST, PFB_GAME_REPORT;
#pragma warning restore 0649
    private List<GameObject> JunkList = new List<GameObject>();

    protected abstract JSONObject GAME_HISTORY_DATA();
    protected abstract JSONObject REPORT_DATA();
    protected abstract JSONObject CLAIM_DATA();
    protected abstract JSONObject ALL_CLAIM_DATA();
    protected abstract JSONObject CANCEL_BET_DATA();

    #region =========== HISTORY & REPORT SETUP ============
    public void GAME_HISTORY_DATA_SET(JSONObject data)
    {
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();
        for (int i = 0; i < data["game_lists"].Count; i++)
        {
            HR_PFB_History row = NEW_ROW(PFB_GAME_HIST, i).GetComponent<HR_PFB_History>();
            row.SET_DATA(data["game_lists"][i]);
            row.GetComponent<Button>().onClick.AddListener(() => ON_ROW_Click(row));
            // The first row is selected without a tap, as on the horse table.
            if (i.Equals(0)) ON_ROW_Click(row);
        }
    }

    public void GAME_REPORT_DATA_SET(JSONObject data)
    {
        Destroyee_junk();
        PreeLoader.Inst.Stop_Loader();
        for (int i = 0; i < data["game_lists"].Count; i++)
        {
            NEW_ROW(PFB_GAME_REPORT, i).GetComponent<HR_PFB_Report>().SET_DATA(data["game_lists"][i]);
        }
    }

    GameObject NEW_ROW(GameObject prefab, int i)
    {
        GameObject Create = Instantiate(prefab, GameObject.Find("Game_InfoContent").transform);
        Create.name = "ROW_" + (i + 1);
        JunkList.Add(Create);
        return Create;
    }

    void ON_ROW_Click(HR_PFB_History row)
    {
        SelectedRow_DATA_ID = row._id;
        for (int i = 0; i < JunkList.Count; i++)
        {
            JunkList[i].GetComponent<Image>().color = JunkList[i] == row.gameObject ? Color.green : Color.white;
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
    /// <summary>
    /// Asks for the history and shows the panel. Shown at once, not tweened: the roulette,
    /// European and UndeBahar replies are applied only while the panel's scale is above zero.
    /// </summary>
    public void CLICK_GAME_HISTORY()
    {
        transform.localScale = Vector3.one;
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(GAME_HISTORY_DATA());
    }
    public void CLICK_GAME_REPORT()
    {
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(REPORT_DATA());
    }
    public void CLICK_CLAIM()
    {
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(CLAIM_DATA());
    }
    public void CLICK_ALL_CLAIM()
    {
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(ALL_CLAIM_DATA());
    }
    public void CLICK_CENCEL_BET()
    {
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(CANCEL_BET_DATA());
    }
    public void CLOSE_INFO_SCREEN()
    {
        Destroyee_junk();
        GS.Inst.iTwin_Close(gameObject, 0.3f);
    }
    #endregion
}
