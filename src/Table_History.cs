using System.Collections.Generic;
using TMPro;
using UnityEngine;

/// <summary>
/// The last results along the top of a table, as HR_Header_History is on the horse table. The
/// 12 cards table shows it as it is; the others hold their own Inst in a named class.
/// </summary>
public class Table_History : MonoBehaviour
{
    public List<TextMeshProUGUI> Txt_History_List;

    public void SET_HISTO(JSONObject data)
    {
        Playing_History_SET(data["last_win_cards"]);
    }

    /// <summary>
    /// Each entry is "card|x|time" (UndeBahar "centre card|side|time"), newest last; the newest
    /// fill the texts in order.
    /// </summary>
    public void Playing_History_SET(JSONObject last_win_cards)
    {
        int start = last_win_cards.Count - Txt_History_List.Count;
        for (int i = 0; i < Txt_History_List.Count; i++)
        {
            Txt_History_List[i].text = last_win_cards[start + i].ToString().Trim(Casino_Config.Inst.trim_char_arry).Replace('|', ' ');
        }
    }
}
