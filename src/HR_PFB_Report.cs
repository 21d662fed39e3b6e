/*
 * Fills one report row's eight labels from the matching fields of a report JSON. Each value is
 * trimmed with the shared trim characters and shown as text without numeric parsing.
 */
using UnityEngine;
using UnityEngine.UI;

public class HR_PFB_Report : MonoBehaviour
{
    /// <summary>
    /// Set in Start, so with several rows it points at the last one started.
    /// </summary>
    public static HR_PFB_Report Inst;
#pragma warning disable 0649
    [SerializeField] private Text TxtName;
    [SerializeField] private Text TxtPlay;
    [SerializeField] private Text TxtWin;
    [SerializeField] private Text TxtClaim;
    [SerializeField] private Text TxtUnClaim;
    [SerializeField] private Text TxtEnd;
    [SerializeField] private Text TxtCOMM;
    [SerializeField] private Text TxtNTP;
    #pragma warning restore 0649
    void Start()
    {
        Inst = this;
    }

    public void SET_DATA(JSONObject data)
    {
        TxtName.text = data.GetField("user_name").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtPlay.text = data.GetField("play_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtWin.text = data.GetField("win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtClaim.text = data.GetField("claim_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtUnClaim.text = data.GetField("unclaim_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtEnd.text = data.GetField("end_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtCOMM.text = data.GetField("commission_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        TxtNTP.text = data.GetField("ntp_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
    }
}
