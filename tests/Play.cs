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
        play.Do("gui 640 370", "wait 1");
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

public static class Field
{
    public static spawn Spawner => Play.Get<spawn>("spawn");

    // Puts a copy of a scene prefab at a world point, as a spawner does.
    public static GameObject Put(GameObject prefab, float x, float y) =>
        UnityEngine.Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity);

    // Takes the wave's aliens off the field.
    public static void Empty(Play play)
    {
        foreach (var o in Engine.Objects.Where(o => o.name == "alien(Clone)").ToList()) UnityEngine.Object.Destroy(o);
        play.Do("wait 0.02");
    }

    // Plays on until the condition holds, shooting these if any are on the field.
    public static void Until(Play play, System.Func<bool> done, float seconds, params string[] targets)
    {
        for (float t = 0; !done(); t += 0.1f)
        {
            Assert.True(t < seconds, "still waiting after " + seconds + " s");
            var target = System.Array.Find(targets, n => GameObject.Find(n) != null);
            play.Do(target != null ? $"hold {target} 0.1" : "wait 0.1");
        }
    }

    // Shoots whatever of these is on the field, for the given seconds.
    public static void Clear(Play play, float seconds, params string[] names)
    {
        for (float t = 0; t < seconds; t += 0.5f)
        {
            var target = System.Array.Find(names, n => GameObject.Find(n) != null);
            play.Do(target != null ? $"hold {target} 0.5" : "wait 0.5");
        }
    }
}
