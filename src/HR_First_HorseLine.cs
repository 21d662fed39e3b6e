using TMPro;
using UnityEngine;

/// <summary>
/// Label of the horse in the lead.
/// </summary>
public class HR_First_HorseLine : MonoBehaviour
{
    public static HR_First_HorseLine Inst;
    [SerializeField] private TextMeshProUGUI Txt_Lead_Horse;

    void Awake()
    {
        Inst = this;
    }

    // horseIndex is 0-based.
    public void SHOW_LINE_LABLE(int horseIndex)
    {
        Txt_Lead_Horse.text = (horseIndex + 1) + " " + HR_Manager.Inst.Horse_Name_List[horseIndex];
    }
}
