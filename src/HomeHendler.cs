using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Home scene: the user's name and balance, the table menu and the change-password screen.
/// </summary>
public class HomeHendler : MonoBehaviour
{
    public static HomeHendler Inst;
    [SerializeField] private TextMeshProUGUI Txt_UserName, Txt_Balance;
    [SerializeField] private GameObject Changepass_SC;
    [SerializeField] private TMP_InputField Input_New_Password;

    void Awake()
    {
        Inst = this;
    }

    void Start()
    {
        // The login and a table's close show the loader and then load this scene.
        PreeLoader.Inst.Stop_Loader();
        Txt_UserName.text = "Welcome " + GS.Inst._userData.Name;
        Txt_Balance.text = GS.Inst._userData.TotalChips.ToString();
    }

    public void OPEN_GAME(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }

    #region Change password
    public void Open_Changepass_SC()
    {
        Input_New_Password.text = "";
        Changepass_SC.SetActive(true);
    }

    public void Close_Changepass_SC()
    {
        Changepass_SC.SetActive(false);
    }

    public void BTN_CHANGE_PASSWORD()
    {
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.ResetPassword(Input_New_Password.text));
    }
    #endregion
}
