// Plays the host example's session in a test: fresh saved preferences, the player's log muted,
// typed commands, and a look at the scene.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Play
{
    public readonly StringWriter Out = new StringWriter();
    public readonly Session Session;

    public Play(int width = 1280, int height = 720, params (string key, int value)[] saved)
    {
        PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "test-" + Guid.NewGuid() + ".prefs");
        foreach (var (key, value) in saved) PlayerPrefs.SetInt(key, value);
        Engine.Log = TextWriter.Null;
        Session = new Session(Out, width, height);
    }

    // Starts "level0" (or the saved level) from the menu's first button.
    public static Play Level(params (string key, int value)[] saved)
    {
        var play = new Play(1280, 720, saved);
        play.Do("gui 640 370", "wait 0.1");
        return play;
    }

    public Play Do(params string[] lines)
    {
        foreach (var line in lines) Session.Execute(line);
        return this;
    }

    public string Show()
    {
        Out.GetStringBuilder().Clear();
        Do("show");
        return Out.ToString();
    }

    public static T Get<T>(string name) where T : class => GameObject.Find(name)?.GetComponent<T>();
    public static int Count(string name) => Engine.Objects.Count(o => o.name == name);
    public static pinfo Info => Get<pinfo>("posplayer");
}
