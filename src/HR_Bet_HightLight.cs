/*
 * Keeps one betting spot's stake as the text of a child TextMeshPro label and moves chips between
 * it and HR_Manager's balance and play-chip labels. Adding stakes is done by left clicks, double
 * and repeat, and removing them by the right-click handlers; each parses the labels, adjusts them
 * and writes them back. Play_Plus on HR_Manager marks whether the play-chip total must restart
 * from zero before the next stake is added.
 */
using UnityEngine;
using TMPro;

public class HR_Bet_HightLight : MonoBehaviour
{

    public static HR_Bet_HightLight Inst;

    public bool Selected;

    [SerializeField] public string myButtonName;


  public  TextMeshProUGUI Txt_MyBet;


    public string My_Last_BetValue;


    void Awake()
    {
        // Each instance overwrites the static Inst, so it refers to whichever spot woke last.
        Inst = this;
        Selected = false;
        My_Last_BetValue = "";
        // The label is always taken from the first child, which replaces any value set in the
        // inspector.
        Txt_MyBet = transform.GetChild(0).GetComponent<TextMeshProUGUI>();
        Txt_MyBet.text = "0";
    }




    public void ON_CLICK_LEFT_MOUSE_BUTTON()
    {
        // A first click on an empty spot sets the stake to the selected amount, and only if the
        // balance covers it. For example, balance 100 and chip 10 give stake 10, balance 90 and
        // play chips +10.
        if (Txt_MyBet.text.Equals("0") && float.Parse(HR_Manager.Inst.TxtTotalBalance.text) > 0 && float.Parse(HR_Manager.Inst.TxtTotalBalance.text) >= HR_Manager.Inst.Selected_Bet_Amount)
        {
            Txt_MyBet.text = HR_Manager.Inst.Selected_Bet_Amount.ToString();
            if (!HR_Manager.Inst.Play_Plus)
            {
                HR_Manager.Inst.TxtPlayChips.text = "0";
                HR_Manager.Inst.Play_Plus = true;
            }

            HR_Manager.Inst.TxtPlayChips.text = (int.Parse(HR_Manager.Inst.TxtPlayChips.text) + HR_Manager.Inst.Selected_Bet_Amount).ToString();
            HR_Manager.Inst.TxtTotalBalance.text = (float.Parse(HR_Manager.Inst.TxtTotalBalance.text) - HR_Manager.Inst.Selected_Bet_Amount).ToString();
        }
        else if (float.Parse(HR_Manager.Inst.TxtTotalBalance.text) > 0 && float.Parse(HR_Manager.Inst.TxtTotalBalance.text) >= HR_Manager.Inst.Selected_Bet_Amount)
        {
            Txt_MyBet.text = (int.Parse(Txt_MyBet.text) + HR_Manager.Inst.Selected_Bet_Amount).ToString();
            if (!HR_Manager.Inst.Play_Plus)
            {
                HR_Manager.Inst.TxtPlayChips.text = "0";
                HR_Manager.Inst.Play_Plus = true;
            }

            HR_Manager.Inst.TxtPlayChips.text = (int.Parse(HR_Manager.Inst.TxtPlayChips.text) + HR_Manager.Inst.Selected_Bet_Amount).ToString();
            HR_Manager.Inst.TxtTotalBalance.text = (float.Parse(HR_Manager.Inst.TxtTotalBalance.text) - HR_Manager.Inst.Selected_Bet_Amount).ToString();
        }
    }
    /// <summary>
    /// Removes the whole stake from the spot and refunds all of it to the balance.
    /// </summary>
    public void On_Click_Right_Mouse()
    {
        if (Txt_MyBet.text != "0")
        {
            HR_Manager.Inst.TxtPlayChips.text = (int.Parse(HR_Manager.Inst.TxtPlayChips.text) - int.Parse(Txt_MyBet.text)).ToString();
            HR_Manager.Inst.TxtTotalBalance.text = (float.Parse(HR_Manager.Inst.TxtTotalBalance.text) + int.Parse(Txt_MyBet.text)).ToString();
            Txt_MyBet.text = "0";
            HR_Manager.Inst.Play_Plus = true;
        }
        else
        {
            Txt_MyBet.text = "0";
            HR_Manager.Inst.Play_Plus = true;
        }
    }
    public void ON_CLICK_RIGHT_MOUSE_BUTTON()
    {
        // Lowers the stake by one chip only when it is larger than the chip. Stake 25 with chip 10
        // becomes 15, but stake 10 with chip 10 goes to the next branch.
        if (Txt_MyBet.text != "0" && int.Parse(Txt_MyBet.text) > HR_Manager.Inst.Selected_Bet_Amount)
        {
            Txt_MyBet.text = (int.Parse(Txt_MyBet.text) - HR_Manager.Inst.Selected_Bet_Amount).ToString();
            if (!HR_Manager.Inst.Play_Plus)
            {
                HR_Manager.Inst.TxtPlayChips.text = "0";
                HR_Manager.Inst.Play_Plus = true;
            }
            HR_Manager.Inst.TxtPlayChips.text = (int.Parse(HR_Manager.Inst.TxtPlayChips.text) - HR_Manager.Inst.Selected_Bet_Amount).ToString();
            HR_Manager.Inst.TxtTotalBalance.text = ((float.Parse(HR_Manager.Inst.TxtTotalBalance.text)) + HR_Manager.Inst.Selected_Bet_Amount).ToString();
        }
        else if (Txt_MyBet.text != "0")
        {
            HR_Manager.Inst.TxtPlayChips.text = (int.Parse(HR_Manager.Inst.TxtPlayChips.text) - int.Parse(Txt_MyBet.text)).ToString();
            HR_Manager.Inst.TxtTotalBalance.text = ((float.Parse(HR_Manager.Inst.TxtTotalBalance.text)) + int.Parse(Txt_MyBet.text)).ToString();   
            Txt_MyBet.text = "0";
        }
        HR_Manager.Inst.Play_Plus = true;
    }

    /// <summary>
    /// Doubles the stake by adding its current value, but only if the balance covers both the
    /// selected chip and that value. For example, stake 20 and balance 50 give stake 40 and balance
    /// 30. A stake of 0 adds nothing.
    /// </summary>
    public void IM_DOUBLE()
    {
        int betAmount = 0;
        if (Txt_MyBet.text != "")
        {
            betAmount = int.Parse(Txt_MyBet.text);
        }
        if (Txt_MyBet.text != "" && (float.Parse(HR_Manager.Inst.TxtTotalBalance.text) >= HR_Manager.Inst.Selected_Bet_Amount) && (float.Parse(HR_Manager.Inst.TxtTotalBalance.text) >= betAmount))
        {
            Txt_MyBet.text = (int.Parse(Txt_MyBet.text) + betAmount).ToString();
            HR_Manager.Inst.TxtTotalBalance.text = ((float.Parse(HR_Manager.Inst.TxtTotalBalance.text)) - betAmount).ToString();
            HR_Manager.Inst.TxtPlayChips.text = (int.Parse(HR_Manager.Inst.TxtPlayChips.text) + betAmount).ToString();
        }
    }
    /// <summary>
    /// Only zeroes the label; the balance and play-chip labels are left unchanged.
    /// </summary>
    public void IM_CLEAR()
    {
        Txt_MyBet.text = "0";
        HR_Manager.Inst.Play_Plus = true;
    }

    /// <summary>
    /// Replaces the displayed stake with the last one rather than adding to it, and charges the
    /// full amount again. My_Last_BetValue starts empty in Awake, so nothing happens until it is
    /// set.
    /// </summary>
    public void REPET_LAST_BET()
    {
        if (My_Last_BetValue!= string.Empty && (float.Parse(HR_Manager.Inst.TxtTotalBalance.text) >= int.Parse(My_Last_BetValue)))
        {
            Txt_MyBet.text = My_Last_BetValue;
            
            HR_Manager.Inst.TxtPlayChips.text = (int.Parse(HR_Manager.Inst.TxtPlayChips.text) + int.Parse(Txt_MyBet.text)).ToString();
            HR_Manager.Inst.TxtTotalBalance.text = (float.Parse(HR_Manager.Inst.TxtTotalBalance.text) - int.Parse(My_Last_BetValue)).ToString();
        }
    }
}
