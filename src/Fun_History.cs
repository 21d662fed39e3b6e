using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The last ten results along the top of the Fun Target table.
/// </summary>
public class Fun_History : MonoBehaviour
{
    public static Fun_History Inst;
    public List<Text> Txt_History_List;

    private void Awake()
    {
        Inst = this;
    }

    /// <summary>
    /// Each entry is "number|multiplier|time", newest last; the newest ten fill the texts in order.
    /// A multiplier of 1 is not shown.
    /// </summary>
    public void SET_HISTO(JSONObject data)
    {
        int start = data["last_win_cards"].Count - Txt_History_List.Count;
        for (int i = 0; i < Txt_History_List.Count; i++)
        {
            string[] p = data["last_win_cards"][start + i].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|');
            Txt_History_List[i].text = p[0] + (int.Parse(p[1]) > 1 ? " x" + p[1] : "") + " " + p[2];
        }
    }
}
