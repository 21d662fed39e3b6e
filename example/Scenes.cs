/*
 * Registers every scene with its build method. Boot comes first, so it gets build index 0, which
 * Main loads.
 */
using UnityEngine.SceneManagement;

/// <summary>
/// The build settings: every scene by name, in build index order.
/// </summary>
public static class Scenes
{
    public static readonly string[] Tables = { "16LuckyCards", "12LuckyCards", "DoubleChance", "Roulate_00", "Roulate_0",
        "Roulate_Mini", "European_Roullate", "SpinToWin", "Sorat", "UndeBahar" };

    public static void Register(string host, int port)
    {
        // The lambda keeps host and port until Boot is built.
        SceneManager.AddScene("Boot", () => Scene_Shared.Boot(host, port));
        SceneManager.AddScene("Login", Scene_Shared.Login);
        SceneManager.AddScene("Home", Scene_Shared.Home);
        SceneManager.AddScene("HorseRacing", Scene_HorseRacing.Build);
        SceneManager.AddScene("FunTarget", Scene_FunTarget.Build);
        // Each table scene is registered under its own name and built by Scene_Tables.Build with
        // that name.
        foreach (string table in Tables)
            SceneManager.AddScene(table, () => Scene_Tables.Build(table));
    }
}
