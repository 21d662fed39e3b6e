/*
 * Sets the shared Slow_Action flag the first time a collider tagged "Horse" enters this object's
 * 2D trigger; nothing here clears it again.
 */
using UnityEngine;

public class HR_Win_Slomotion : MonoBehaviour
{
    #region Public_Variables

    public static HR_Win_Slomotion Inst;
    public bool Slow_Action = false;

    #endregion Public_Variables

    #region UNITY_METHOD

    void Start()
    {
        Inst = this;
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag.Equals("Horse"))
        {
            if (!Slow_Action)
            {
                Slow_Action = true;
            }
        }
    }
    #endregion UNITY_METHOD
}
