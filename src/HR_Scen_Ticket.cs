/*
 * Watches the claim-ticket field every frame. Any Shift or Control key press focuses it, and as
 * soon as its text is exactly 10 characters a claim is sent through HR_Manager and the field is
 * emptied.
 */
using TMPro;
using UnityEngine;

public class HR_Scen_Ticket : MonoBehaviour
{
    public static HR_Scen_Ticket Inst;
    public TMP_InputField Input_Claim_Ticket;
    void Start()
    {
        Inst = this;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.LeftShift) || Input.GetKeyDown(KeyCode.RightShift) || Input.GetKeyDown(KeyCode.LeftControl) || Input.GetKeyDown(KeyCode.RightControl))
        {
            Input_Claim_Ticket.Select();
        }
        if (Input_Claim_Ticket.text.Length == 10)
        {
            HR_Manager.Inst.BTN_CLAIM();
            Input_Claim_Ticket.text = "";
        }
    }
}
