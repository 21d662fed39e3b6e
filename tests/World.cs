using System;
using System.IO;
using CasinoServer;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One run of the program as the start joins it: the server stand-in on a free loopback port, the
/// scenes registered and the boot scene loaded. Frames are stepped as fast as the test likes.
/// </summary>
public sealed class World : IDisposable
{
    public static readonly string PrintOut = Path.Combine(Path.GetTempPath(), "casino-test-print");
    public readonly GameServer Server;

    static World()
    {
        string stubs = Path.Combine(Application.dataPath, "..", "stubs");
        Environment.SetEnvironmentVariable("PATH", Path.GetFullPath(stubs) + ":" + Environment.GetEnvironmentVariable("PATH"));
        Environment.SetEnvironmentVariable("PRINT_OUT", PrintOut);
    }

    public World(double wait = 1, double bet = 20, double spin = 4, double result = 1)
    {
        Server = new GameServer(new ServerOptions { Port = 0, RoundWait = wait, BetTime = bet, SpinTime = spin, ResultTime = result });
        Server.Start();
        Application.logMessageReceived += Collect;
        Program.RealTime = false;
        PlayerLoop.Reset();
        Scenes.Register("127.0.0.1", Server.Port);
        SceneManager.LoadScene(0);
        Assert.True(Until(() => SceneManager.GetActiveScene().name == "Login" && SocketHandler.Inst._socketState == SocketState.Running));
    }

    /// <summary>Steps frames, letting the network answer, until cond holds.</summary>
    public bool Until(Func<bool> cond, float gameSeconds = 30) => PlayerLoop.RunUntil(cond, gameSeconds, 2);

    /// <summary>Types the commands a person would, one a line.</summary>
    public void Do(params string[] commands)
    {
        foreach (string c in commands)
            Program.Run(c);
    }

    public void Login(string user = "retailer1", string password = "1234")
    {
        Do("type Input_UserName " + user, "type Input_Password " + password, "press BTN_LOGIN");
    }

    /// <summary>Logs in and opens a table, up to the table's first snapshot.</summary>
    public void Sit(string scene)
    {
        Login();
        Assert.True(Until(() => SceneManager.GetActiveScene().name == "Home"));
        Do("scene " + scene);
        Assert.True(Until(() => GS.Inst.LastScene_name == scene || scene == "HorseRacing" && HR_Manager.Inst != null && HR_Manager.Inst.InfoSetup));
    }

    /// <summary>Has the server send one message as typed (quotes may be written as '), and lets it arrive.</summary>
    public void Send(string json)
    {
        Server.Operator("send " + json.Replace('\'', '"'));
        PlayerLoop.RunUntil(() => false, 0.3f, 3);
    }

    public T Find<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

    /// <summary>Every error a script logged or threw while this world ran.</summary>
    public readonly System.Collections.Generic.List<string> Errors = new System.Collections.Generic.List<string>();

    void Collect(string message, string stack, LogType type)
    {
        if (type == LogType.Error)
            Errors.Add(message);
    }

    public void Dispose()
    {
        Application.logMessageReceived -= Collect;
        PlayerLoop.Reset();
        Server.Dispose();
    }
}
