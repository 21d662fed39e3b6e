/*
 * Shows a win popup with the amount, opened through GS's tween helper, and closes it after two
 * seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class HR_Congratulation : MonoBehaviour
{
    public static HR_Congratulation Inst;
    [SerializeField] Text TXT_WON_AMOUNT;
    void Start()
    {
        Inst = this;
    }

    public void OPEN_CONGRATS(string amount)
    {
        TXT_WON_AMOUNT.text = amount;
        GS.Inst.iTwin_Open(gameObject);
        Invoke("CLOSE_CONGRATS", 2f);
    }

    public void CLOSE_CONGRATS()
    {
        TXT_WON_AMOUNT.text = "";
        GS.Inst.iTwin_Close(gameObject, 0.3f);
    }
}
