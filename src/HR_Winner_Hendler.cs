/*
 * Shows and hides a winner panel by scaling its transform to one or zero, using sprite and name
 * lists shared with HR_Manager. OPEN_WINNER_SCREEN fills in the winning horse and multiplier with
 * a zero amount, and SET_WIN_AMOUNT later overwrites both amount texts from the win_amount field.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class HR_Winner_Hendler : MonoBehaviour
{
    #region Public_Variables

    public static HR_Winner_Hendler Inst;
    public TextMeshProUGUI Txt_WinnerName, Txt_Win_Amount;
    public Image IMG_WinnerLine_SS, IMG_Winner_Horse_Pic, IMG_X_Value;
    public List<Sprite> WinnerLine_Horse_SP;
    public List<Sprite> Winner_Horse_SP;

    #endregion Public_Variables

    #region UNITY_METHOD

    void Start()
    {
        Inst = this;
    }
    #endregion UNITY_METHOD

    #region Public_Method

    public void OPEN_WINNER_SCREEN(JSONObject data)
    {
        Txt_Win_Amount.text = "YOU WON 0";
        HR_Manager.Inst.TxtWinChips.text = "0";
        // win_card holds a horse number and a multiplier index split by '|': for "3|2" the horse
        // lists and names use index 2 because horse numbers start at 1, and the multiplier sprite
        // also uses index 2, directly.
        string[] winCard = data["win_card"].ToString().Trim(Casino_Config.Inst.trim_char_arry).Split('|');
        int horseNo = int.Parse(winCard[0]);
        int xvalueIndex = int.Parse(winCard[1]);
        IMG_Winner_Horse_Pic.sprite = Winner_Horse_SP[horseNo - 1];
        IMG_WinnerLine_SS.sprite = WinnerLine_Horse_SP[horseNo - 1];
        Txt_WinnerName.text = HR_Manager.Inst.Horse_Name_List[horseNo - 1];
        IMG_X_Value.sprite = HR_Manager.Inst.List_History_Xvalue_SP[xvalueIndex];
        transform.localScale = Vector3.one;
        HR_SoundManager.Inst.PlaySFX(3);
    }

    public void CLOSE_WINNER_SCREEN()
    {
        transform.localScale = Vector3.zero;
    }

    public void SET_WIN_AMOUNT(JSONObject data)
    {
        Txt_Win_Amount.text = "YOU WON " + data["win_amount"].ToString().Trim(Casino_Config.Inst.trim_char_arry);
        HR_Manager.Inst.TxtWinChips.text = data["win_amount"].ToString().Trim(Casino_Config.Inst.trim_char_arry);
    }
    #endregion Public_Method
}
