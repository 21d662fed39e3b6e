/*
 * Shows the last winning horses in the header. SET_HISTO parses each last_win_cards entry and
 * fills the matching HR_Header_HistCard with the horse sprite and time text, plus a multiplier
 * image when the multiplier is above 1.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class HR_Header_HistCard : MonoBehaviour
{
    public static HR_Header_HistCard Inst;
    public TextMeshProUGUI Txt_Time;
    [SerializeField] public Image MyHorse_NO_IMG;
    [SerializeField] public Image MyXImage;

    private void Start()
    {
        Inst = this;
    }

    public void OPEN_X_IMAGE(Sprite sprite_IMG)
    {
        MyXImage.transform.localScale = Vector3.one;
        MyXImage.sprite = sprite_IMG;
    }
    public void HIDE_X_IMAGE()
    {
        MyXImage.transform.localScale = Vector3.zero;
    }


}


public class HR_Header_History : MonoBehaviour
{
    public static HR_Header_History Inst;
    public List<HR_Header_HistCard> CardWIn_History_List;

    string DataCard;

    private void Start()
    {
        Inst = this;
    }
    public void SET_HISTO(JSONObject data)
    {
        for (int i = 0; i < data["last_win_cards"].Count; i++)
        {
            // After Casino_Config's trim characters are stripped, each entry reads
            // horse|multiplier|time; e.g. 3|2|t uses horse sprite index 2 and multiplier sprite
            // index 2. Entry i fills card i, so the list needs at least as many cards as entries.
            DataCard = data["last_win_cards"][i].ToString().Trim(Casino_Config.Inst.trim_char_arry);
            string[] p = DataCard.Split('|');
            int HorseNO = int.Parse(p[0]);
            int HorseXvalue = int.Parse(p[1]);
            string date = p[2];
            CardWIn_History_List[i].MyHorse_NO_IMG.sprite = HR_Manager.Inst.List_History_Horse_SP[HorseNO - 1];
            CardWIn_History_List[i].Txt_Time.text = date;
            if (HorseXvalue > 1)
            {
                CardWIn_History_List[i].OPEN_X_IMAGE(HR_Manager.Inst.List_History_Xvalue_SP[HorseXvalue]);
            }
            else CardWIn_History_List[i].HIDE_X_IMAGE();
        }
    }
}
