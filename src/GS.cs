using UnityEngine;

/// <summary>
/// Global state kept across scenes: the user, the terminal settings and the panel tweens.
/// </summary>
public class GS : MonoBehaviour
{
    public static GS Inst;

    public UserData _userData = new UserData();
    public bool Rejoin;
    public string LastScene_name = "";
    public string PrintDrawTime = "";

    [Header("Settings")]
    // Print a ticket for every bet placed.
    public bool Print_V = true;
    // Fun Target: send the board by itself in the last 10 seconds when nothing was bet.
    public bool Last_10Sec_Bet = true;

    void Awake()
    {
        Inst = this;
    }

    #region Panel tween
    /// <summary>
    /// Panels are shown by scale one and hidden by scale zero; callers test localScale.x.
    /// </summary>
    public void iTwin_Open(GameObject obj)
    {
        iTween.ScaleTo(obj, iTween.Hash("scale", Vector3.one, "time", 0.3f, "easetype", iTween.EaseType.easeOutExpo));
    }

    public void iTwin_Close(GameObject obj, float time)
    {
        iTween.ScaleTo(obj, iTween.Hash("scale", Vector3.zero, "time", time, "easetype", iTween.EaseType.easeOutExpo));
    }
    #endregion
}
