/*
 * Makes a chip button selectable and keeps exactly one chip highlighted through a shared static
 * event. A click raises BetSelect_HR with this object's name, and every enabled chip compares the
 * name against its own. The match stores its value as HR_Manager's selected amount and scales up
 * to 1.2, and the others return to normal size. Hovering enlarges a chip with iTween, and leaving
 * shrinks it back unless it is selected.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class HR_Bet_Selection : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public static HR_Bet_Selection Inst;
    [SerializeField] int MyValue;
    public string MyBetSelected;
    public bool Selected;
    void Start()
    {
        Inst = this;
        GetComponent<Button>().onClick.AddListener(ON_Box_Click);
        // The GameObject name is the chip's identity in the event, so chip names need to be
        // distinct.
        MyBetSelected = this.name;

        // The chip worth 10 starts selected and sets the initial bet amount.
        if (MyValue.Equals(10))
        {
            Selected = true;
            HR_Manager.Inst.Selected_Bet_Amount = MyValue;
            transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        }
    }

    public void ON_Box_Click()
    {
        HR_EventSetup.SelectedBET_HR(MyBetSelected);
    }

    void OnEnable()
    {
        // The subscription follows the enabled state, so disabled chips ignore selections.
        HR_EventSetup.BetSelect_HR += IM_SELECTED;
    }
    void OnDisable()
    {
        HR_EventSetup.BetSelect_HR -= IM_SELECTED;
    }

    public void IM_SELECTED(string name)
    {
        if (name.Equals(MyBetSelected))
        {
            HR_SoundManager.Inst.PlaySFX(0);
            Selected = true;
            HR_Manager.Inst.Selected_Bet_Amount = MyValue;
            transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        }
        else
        {
            Selected = false;
            transform.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// The argument is unused; this only clears the highlight.
    /// </summary>
    public void IM_NOT_SELECTED(string action)
    {
        Selected = false;
        transform.localScale = Vector3.one;
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "z", 1, "time", 0.2f, "easetype", iTween.EaseType.easeOutExpo));
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (!Selected)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 1f, "easetype", iTween.EaseType.easeOutExpo));
        }
    }
}
