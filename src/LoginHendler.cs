using TMPro;
using UnityEngine;

/// <summary>
/// Login scene: sends the retailer's name and password.
/// </summary>
public class LoginHendler : MonoBehaviour
{
    public static LoginHendler Inst;
    [SerializeField] private TMP_InputField Input_UserName, Input_Password;

    void Awake()
    {
        Inst = this;
    }

    public void BTN_LOGIN()
    {
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.AppLunchDetails(Input_UserName.text, Input_Password.text));
    }
}
