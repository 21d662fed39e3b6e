/*
 * Drives the game from a console. Main registers the scenes, loads build index 0, then alternates
 * between taking at most one typed command and running one frame step. A background thread copies
 * standard input into a blocking queue, so the frame loop never waits on the console. Run finds a
 * command's target by name and fakes input through Input, then steps frames so handlers see the
 * press and then the release. Frames is the only pacing point, and every command that needs the
 * game to react calls it.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: plays the engine's part. It registers the scenes, loads the first one, runs frames in
/// real time and turns typed commands into mouse, keys and typing.
/// Usage: Example [--host 127.0.0.1] [--port 7000], then one command a line on standard input.
/// </summary>
public static class Program
{
    /// <summary>Paces frames to real time; tests turn it off and step as fast as they like.</summary>
    public static bool RealTime = true;

    public static void Main(string[] args)
    {
        string host = "127.0.0.1";
        int port = 7000;
        // Reads flags in pairs, so a flag in last place with no value is ignored; a port that is
        // not a number makes int.Parse throw before anything is built.
        for (int i = 0; i + 1 < args.Length; i++)
        {
            if (args[i] == "--host") host = args[i + 1];
            if (args[i] == "--port") port = int.Parse(args[i + 1]);
        }
        Scenes.Register(host, port);
        // Index 0 is the first scene Register adds, Boot.
        SceneManager.LoadScene(0);

        BlockingCollection<string> lines = new BlockingCollection<string>();
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
                lines.Add(line);
            // At end of input a quit is queued, so closing standard input ends the loop just as
            // typing quit does.
            lines.Add("quit");
        }) { IsBackground = true }.Start();

        while (true)
        {
            // TryTake does not block, so with nothing typed each pass still runs a frame.
            if (lines.TryTake(out string command) && !Run(command))
                break;
            Frames(PlayerLoop.Step);
        }
    }

    /// <summary>Runs frames for that much game time, in real time unless RealTime is off.</summary>
    public static void Frames(float seconds)
    {
        Stopwatch clock = Stopwatch.StartNew();
        float start = Time.time;
        // Runs at least one frame, even for zero seconds, and stops once elapsed game time is
        // within half a step of the target, so a float sum landing just under it adds no extra
        // frame. For example, if each frame adds a 0.02 step, Frames(0.1) stops after the fifth
        // frame, since 0.1 >= 0.09.
        do
        {
            PlayerLoop.Frame();
            // Game milliseconds minus wall milliseconds; a positive value means the game ran
            // ahead, so the thread sleeps that long.
            int ahead = (int)((Time.time - start) * 1000 - clock.ElapsedMilliseconds);
            if (RealTime && ahead > 0)
                Thread.Sleep(ahead);
        }
        while (Time.time - start < seconds - PlayerLoop.Step / 2);
    }

    /// <summary>Carries out one typed command; false on quit.</summary>
    public static bool Run(string line)
    {
        // At most three words, and the third keeps the rest of the line with its spaces: "type
        // Input_UserName john doe" sets the field to "john doe".
        string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return true;
        string name = words.Length > 1 ? words[1] : "";
        GameObject target = name == "" ? null : GameObject.Find(name);
        switch (words[0])
        {
            case "quit":
                return false;
            case "wait":
                // The second word is the number of seconds, parsed with the invariant culture so
                // "0.5" reads the same on any machine.
                Frames(float.Parse(name, CultureInfo.InvariantCulture));
                return true;
            case "scene":
                SceneManager.LoadScene(name);
                Frames(PlayerLoop.Step);
                return true;
            case "show":
                foreach (Component c in UnityEngine.Object.FindObjectsOfType<Component>())
                {
                    // Takes the text from a legacy Text, a TextMeshPro text or a TMP input field;
                    // other components give null, and they and empty texts are skipped.
                    string text = c is Text t ? t.text : c is TMP_Text p ? p.text : c is TMP_InputField f ? f.text : null;
                    if (text != null && text != "")
                        Console.WriteLine(c.name + ": " + text.Replace("\n", " | "));
                }
                return true;
            case "key":
                // Takes a KeyCode name in any case; an unknown name makes Enum.Parse throw. The
                // key is down for one step and up for the next.
                KeyCode key = Enum.Parse<KeyCode>(name, true);
                Input.SetKey(key, true);
                Frames(PlayerLoop.Step);
                Input.SetKey(key, false);
                Frames(PlayerLoop.Step);
                return true;
        }
        // Every remaining command passes here, so an unknown command that names a missing object
        // reports the object, not the command.
        if (target == null)
        {
            Console.WriteLine("no active object named " + name);
            return true;
        }
        switch (words[0])
        {
            case "click":
            case "rclick":
            case "hold":
                int button = words[0] == "rclick" ? 1 : 0;
                Input.SetMousePosition(target.transform.position);
                Input.SetMouseButton(button, true);
                // hold keeps the button down for the third word's seconds; click and rclick keep
                // it down for one step. The frame after release lets handlers see the button up.
                Frames(words[0] == "hold" ? float.Parse(words[2], CultureInfo.InvariantCulture) : PlayerLoop.Step);
                Input.SetMouseButton(button, false);
                Frames(PlayerLoop.Step);
                break;
            case "hover":
                Input.SetMousePosition(target.transform.position);
                Frames(PlayerLoop.Step);
                break;
            case "press":
                target.GetComponent<Button>().Press();
                break;
            case "toggle":
                target.GetComponent<Toggle>().Press();
                break;
            case "type":
                target.GetComponent<TMP_InputField>().text = words.Length > 2 ? words[2] : "";
                break;
            default:
                Console.WriteLine("unknown command " + words[0]);
                break;
        }
        return true;
    }
}
