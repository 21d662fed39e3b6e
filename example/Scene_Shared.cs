/*
 * Builds the three shared scenes. Boot creates the objects every later scene relies on, marks each
 * as kept across scene loads and gives the socket its host and port. Only then does it load Login.
 * Login and Home build their handler objects and hook each button to a handler method.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using B = Build;

/// <summary>
/// Boot (what lives across scenes), Login and Home.
/// </summary>
public static class Scene_Shared
{
    public static void Boot(string host, int port)
    {
        GameObject gs = Kept("GS");
        gs.AddComponent<GS>();
        gs.AddComponent<Casino_Config>();

        SocketHandler socket = Kept("SocketHandler").AddComponent<SocketHandler>();
        // Host and port come from Main's command line through Scenes.Register.
        socket.ServerHost = host;
        socket.ServerPort = port;
        socket.gameObject.AddComponent<SocketEventManager>();
        socket.gameObject.AddComponent<SocketEventReceiver>();

        // The busy overlay and the message popup start hidden.
        PreeLoader loader = Kept("PreeLoader").AddComponent<PreeLoader>();
        GameObject overlay = B.Obj("Loader_Panel", loader.transform, false);
        B.Text("Txt_Loading", overlay.transform, "Loading...");
        B.Set(loader, "Loader_Panel", overlay);

        CommenMSG msg = Kept("CommenMSG").AddComponent<CommenMSG>();
        GameObject popup = B.Obj("MSG_Panel", msg.transform, false);
        B.Set(msg, "MSG_Panel", popup);
        B.Set(msg, "Txt_Title", B.Text("Txt_MSG_Title", popup.transform));
        B.Set(msg, "Txt_Message", B.Text("Txt_MSG_Message", popup.transform));
        B.Button("BTN_MSG_OK", popup.transform, msg.CLOSE_MSG);

        // The ticket: text fields the printer fills, and 100 item slots.
        PrintingManager printer = Kept("PrintingManager").AddComponent<PrintingManager>();
        printer.TicketText = B.Tmp("Txt_Ticket", printer.transform);
        printer.Item1 = B.Tmp("Txt_Item1", printer.transform);
        printer.Item2 = B.Tmp("Txt_Item2", printer.transform);
        printer.Quantity1 = B.Tmp("Txt_Quantity1", printer.transform);
        printer.Quantity2 = B.Tmp("Txt_Quantity2", printer.transform);
        // Both arrays hold 100 entries, all null until filled.
        printer.betsPositionsKeys = new string[100];
        printer.betsPositionsBets = new string[100];

        // One kept EventSystem serves UI input in every later scene.
        Kept("EventSystem").AddComponent<EventSystem>();

        // Loaded last, once every kept object exists.
        SceneManager.LoadScene("Login");
    }

    static GameObject Kept(string name)
    {
        GameObject go = B.Obj(name);
        // Each kept object is created at the root, which DontDestroyOnLoad needs, and everything
        // parented under it survives scene loads with it.
        Object.DontDestroyOnLoad(go);
        return go;
    }

    public static void Login()
    {
        LoginHendler login = B.Add<LoginHendler>("LoginHendler");
        B.Set(login, "Input_UserName", B.Add<TMP_InputField>("Input_UserName", login.transform));
        B.Set(login, "Input_Password", B.Add<TMP_InputField>("Input_Password", login.transform));
        B.Button("BTN_LOGIN", login.transform, login.BTN_LOGIN);
    }

    /// <summary>The table menu: BTN_&lt;scene name&gt; opens that table; the change-password screen.</summary>
    public static void Home()
    {
        HomeHendler home = B.Add<HomeHendler>("HomeHendler");
        B.Set(home, "Txt_UserName", B.Tmp("Txt_UserName", home.transform));
        B.Set(home, "Txt_Balance", B.Tmp("Txt_Balance", home.transform));
        // Buttons come in this order: HorseRacing, FunTarget, then Scenes.Tables in their order.
        // Each lambda captures its own table name because a foreach variable is fresh on each
        // pass.
        foreach (string table in new[] { "HorseRacing", "FunTarget" }.Concat(Scenes.Tables))
        {
            B.Button("BTN_" + table, home.transform, () => home.OPEN_GAME(table));
        }

        B.Button("BTN_CHANGE_PASSWORD", home.transform, home.Open_Changepass_SC);
        // The change-password screen is a child of the handler, and its reset and close buttons
        // call the handler's methods.
        GameObject screen = B.Obj("Changepass_SC", home.transform, false);
        B.Set(home, "Changepass_SC", screen);
        B.Set(home, "Input_New_Password", B.Add<TMP_InputField>("Input_New_Password", screen.transform));
        B.Button("BTN_RESET_PASSWORD", screen.transform, home.BTN_CHANGE_PASSWORD);
        B.Button("BTN_CLOSE_PASSWORD", screen.transform, home.Close_Changepass_SC);
    }
}
