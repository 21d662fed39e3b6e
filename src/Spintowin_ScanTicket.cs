using TMPro;
using UnityEngine;

/// <summary>
/// The Spin To Win and Sorat twin of HR_Scen_Ticket: a scanned ticket is claimed as soon as its 10
/// characters have arrived, through its table's claim request.
/// </summary>
public class Spintowin_ScanTicket : MonoBehaviour
{
    public static Spintowin_ScanTicket Inst;
    public TMP_InputField Input_Claim_Ticket;
    public Table_Manager Table;

    private void Awake()
    {
        Inst = this;
    }

    void Update()
    {
        // Pressing Shift or Ctrl puts focus back on the claim field.
        if (Input.GetKeyDown(KeyCode.LeftShift) || Input.GetKeyDown(KeyCode.RightShift) || Input.GetKeyDown(KeyCode.LeftControl) || Input.GetKeyDown(KeyCode.RightControl))
        {
            Input_Claim_Ticket.Select();
        }
        if (Input_Claim_Ticket.text.Length == 10)
        {
            SocketHandler.Inst.SendData(Table.CLAIM_TICKET_DATA(Input_Claim_Ticket.text));
            Input_Claim_Ticket.text = "";
        }
    }
}
