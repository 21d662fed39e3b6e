/*
 * Watches 2D trigger entries for an object tagged finishline. On the first one, it stops the
 * ground scrolling and sets the shared horse speed to 5. StopGround_Action ignores later entries
 * while it stays true.
 */
using UnityEngine;

public class HR_FinishLine : MonoBehaviour
{
    public static HR_FinishLine Inst;
    public bool StopGround_Action;
    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag.Equals("finishline") && !StopGround_Action)
        {
            Debug.Log("Fhinish line start");
            StopGround_Action = true;
            HR_GroundManager.Inst.Stop_Ground_Animation();
            HR_All_Horse_Move.Inst.MySpeed = 5f;
        }
    }
}
