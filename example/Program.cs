// The console start: builds the scene (Scene.cs), runs Unity's frames at 60 a second, reads commands
// from standard input or the file named as argument, and after each command prints what changed on
// screen. Settings, as NAME=value arguments or environment variables:
//   SAVE           PlayerPrefs file (default spinner.save in the current folder; a second start resumes it)
//   SEED           Random seed (default 1)
//   STORE_VERSION  the store's version of the app for the version check (default: the app's own)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
    const int CommandFrames = 6; // every command runs 0.1 s afterwards, so coroutines move on

    static bool fingerDown;
    static Vector2 finger;
    static Dictionary<GameObject, string> texts = new Dictionary<GameObject, string>();
    static HashSet<GameObject> shown = new HashSet<GameObject>();

    public static void Main(string[] args)
    {
        string Setting(string name, string fallback) =>
            args.Where(a => a.StartsWith(name + "=")).Select(a => a.Substring(name.Length + 1)).FirstOrDefault()
            ?? Environment.GetEnvironmentVariable(name) ?? fallback;
        var file = args.FirstOrDefault(a => !a.Contains('='));

        PlayerPrefs.FilePath = Setting("SAVE", "spinner.save");
        UnityEngine.Random.InitState(int.Parse(Setting("SEED", "1")));
        AppPlugin.UnityBinder.StoreVersion = Setting("STORE_VERSION", null);
        foreach (var line in Start()) Console.WriteLine(line);

        var input = file != null ? new StreamReader(file) : Console.In;
        for (string line; !Application.QuitRequested && (line = input.ReadLine()) != null;)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) continue;
            Console.WriteLine("> " + line);
            foreach (var output in Run(line)) Console.WriteLine(output);
        }
    }

    // Builds the scene, loads it, runs a few frames and returns the first screen.
    public static List<string> Start()
    {
        fingerDown = false;
        texts.Clear();
        shown.Clear();
        Scene.Build();
        Engine.LoadScene();
        Step(CommandFrames);
        return Changes();
    }

    // Runs one command line and returns what it prints.
    public static List<string> Run(string line)
    {
        try { return Do(line); }
        catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
        {
            return new List<string> { "? " + e.Message };
        }
    }

    static List<string> Do(string line)
    {
        var w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        float F(int i) => float.Parse(w[i], System.Globalization.CultureInfo.InvariantCulture);
        var notes = new List<string>();
        switch (w[0])
        {
            case "show":
                var lines = Scene.Show();
                Changes();
                return lines;
            case "wait":
                Step(Mathf.RoundToInt(F(1) * 60));
                break;
            case "touch":
                finger = new Vector2(F(1), F(2));
                Touch(TouchPhase.Began, finger);
                fingerDown = true;
                Step(CommandFrames);
                break;
            case "drag":
                Move(new Vector2(F(1), F(2)));
                Step(CommandFrames);
                break;
            case "release":
                Move(new Vector2(F(1), F(2)));
                Touch(TouchPhase.Ended, finger);
                fingerDown = false;
                Step(CommandFrames);
                break;
            case "tap":
                Touch(TouchPhase.Began, new Vector2(F(1), F(2)));
                Touch(TouchPhase.Ended, new Vector2(F(1), F(2)));
                Step(CommandFrames);
                break;
            case "swipe":
                // Down, moved over four frames, up: fast, as a flick of the finger.
                finger = new Vector2(F(1), F(2));
                Touch(TouchPhase.Began, finger);
                fingerDown = true;
                Move(new Vector2(F(3), F(4)), 4);
                Touch(TouchPhase.Ended, finger);
                fingerDown = false;
                Step(CommandFrames);
                break;
            case "back":
                Input.SimulateKeyUp(KeyCode.Escape);
                Step(CommandFrames);
                break;
            default:
                if (!Scene.Press(line)) notes.Add("(" + line + ": the button is off or hidden)");
                Step(CommandFrames);
                break;
        }
        notes.AddRange(Changes());
        return notes;
    }

    // One frame with this touch (finger 0).
    static void Touch(TouchPhase phase, Vector2 at)
    {
        Input.SimulateTouch(phase, at);
        Engine.Frame();
    }

    // The finger moves to the point over some frames.
    static void Move(Vector2 to, int frames = CommandFrames)
    {
        var from = finger;
        if ((to - from).magnitude < 0.5f) return;
        for (int i = 1; i <= frames; i++)
        {
            float t = i / (float)frames;
            Touch(TouchPhase.Moved, finger = new Vector2(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t));
        }
    }

    // Frames go on; a finger that is down stays on the screen (stationary) as in Unity.
    static void Step(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            if (fingerDown) Input.SimulateTouch(TouchPhase.Stationary, finger);
            Engine.Frame();
        }
    }

    // What changed on screen since the last look, in scene order: +name / -name for screens, popups
    // and spinners that appeared or went away (not the ones inside one that did too), and
    // "name: text" for each visible text that is new or changed.
    public static List<string> Changes()
    {
        var nowTexts = Scene.Texts().ToDictionary(p => p.Key, p => p.Value);
        var nowShown = new HashSet<GameObject>(Engine.AllObjects.Where(go => Scene.Tracked(go) && Scene.Visible(go)));
        bool Changed(GameObject go) => Scene.Tracked(go) && shown.Contains(go) != nowShown.Contains(go);
        var lines = new List<string>();
        foreach (var go in Engine.AllObjects)
        {
            if (Changed(go))
            {
                bool inner = false;
                for (var p = go.transform.parent; p != null && !inner; p = p.parent) inner = Changed(p.gameObject);
                if (!inner) lines.Add((nowShown.Contains(go) ? "+" : "-") + Scene.Label(go));
            }
            if (nowTexts.TryGetValue(go, out var text) && (!texts.TryGetValue(go, out var old) || old != text))
                lines.Add(Scene.Label(go) + ": " + text);
        }
        texts = nowTexts;
        shown = nowShown;
        return lines;
    }
}
