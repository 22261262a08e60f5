using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the game as the example does: a save file of its own, the scene built and
// started by Program.Start, and command lines run through Program.Run.
public abstract class GameTest : IDisposable
{
    protected readonly string save = Path.Combine(Path.GetTempPath(), "spinner-test-" + Guid.NewGuid().ToString("N") + ".save");

    protected Menu Menu => Scene.Menu;
    protected Play Play => Scene.Play;
    protected ObjPool ObjPool => Scene.ObjPool;
    protected UpGrade UpGrade => Scene.UpGrade;

    // Starts (or restarts) the game on this test's save; the pairs are written to the save first,
    // as an earlier session would have left them (int, float or string values).
    protected List<string> Start(params (string key, object value)[] saved)
    {
        PlayerPrefs.FilePath = save;
        foreach (var (key, value) in saved)
        {
            if (value is int i) PlayerPrefs.SetInt(key, i);
            else if (value is float f) PlayerPrefs.SetFloat(key, f);
            else PlayerPrefs.SetString(key, (string)value);
        }
        PlayerPrefs.Save();
        UnityEngine.Random.InitState(1);
        return Program.Start();
    }

    // Starts past the tutorial and the title, on the main screen.
    protected void StartPlaying(params (string key, object value)[] saved)
    {
        Start(saved.Append(("TutorialNum", (object)12)).ToArray());
        Run("Play.IntroOut", "wait 2");
    }

    // A saved spinner of that type in that slot, with its type's stats as the game saves them.
    protected static (string, object)[] SavedSpinner(int slot, int type)
    {
        var row = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "Spinner_Data.csv"))[type + 1].Split(',');
        return new (string, object)[]
        {
            ("spinnerType" + slot, type), ("spinnerAtk" + slot, float.Parse(row[1])), ("spinnerAtkCount" + slot, int.Parse(row[2])),
            ("spinnerStrengthen" + slot, int.Parse(row[3])), ("spinnerPrice" + slot, int.Parse(row[4])),
            ("spinnerSpeed" + slot, int.Parse(row[5])), ("spinnerAcceleration" + slot, int.Parse(row[6])),
        };
    }

    protected List<string> Run(params string[] lines) => lines.SelectMany(Program.Run).ToList();

    protected List<GameObject> FieldSpinners() =>
        Engine.AllObjects.Where(go => go.activeInHierarchy && go.CompareTag("Spinner") && go.GetComponent<Spinner>() != null).ToList();

    // Drags one object onto another with the finger, as a player would.
    protected List<string> Drag(GameObject from, GameObject to)
    {
        Vector2 a = Scene.ScreenPoint(from), b = Scene.ScreenPoint(to);
        return Run($"touch {a.x} {a.y}", $"drag {b.x} {b.y}", $"release {b.x} {b.y}", "wait 1");
    }

    public void Dispose()
    {
        PlayerPrefs.FilePath = null;
        File.Delete(save);
    }
}
