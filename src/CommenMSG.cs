using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Message popup with a title, a message and an OK button.
/// </summary>
public class CommenMSG : MonoBehaviour
{
    public static CommenMSG Inst;
    [SerializeField] private GameObject MSG_Panel;
    [SerializeField] private Text Txt_Title, Txt_Message;

    void Awake()
    {
        Inst = this;
    }

    public void MSG(string title, string message)
    {
        Txt_Title.text = title;
        Txt_Message.text = message;
        MSG_Panel.SetActive(true);
    }

    public void CLOSE_MSG()
    {
        MSG_Panel.SetActive(false);
    }
}
