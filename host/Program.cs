// The start: plays the game's scenes from typed commands, one a line, starting in "menu".
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using AppodealAds.Unity.Api;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives one game session on the static Engine: the constructor loads the menu and runs one frame,
/// then each Execute call turns one typed command into input and frames.
/// </summary>
public class Session
{
    readonly TextWriter output;

    public Session(TextWriter output, int width = 1280, int height = 720)
    {
        this.output = output;
        // Engine and Time keep static state, so a new session clears the quit flag and restores
        // full speed before the menu is built; with timeScale 1 each frame advances 0.02 s.
        Engine.QuitRequested = false;
        Time.timeScale = 1;
        Scenes.Register();
        Engine.SetScreen(width, height);
        Engine.LoadScene("menu");
        // One frame lets the menu's scripts start and repaint, so a first "show" has something to
        // list.
        Engine.Frame();
    }

    public bool Ended => Engine.QuitRequested;

    static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    // Runs one command; a line that names no object, or no command, prints one error line.
    public void Execute(string line)
    {
        // Runs of spaces collapse, and rest rejoins the words with single spaces, so "click  bg
        // (3)" still finds "bg (3)".
        var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        string rest = string.Join(" ", words.Skip(1));
        try
        {
            switch (words[0])
            {
                case "wait": Engine.Run(Number(words[1])); return;
                // y is counted from the top and MoveMouse flips it, so on a 720-high screen "gui
                // 100 50" puts the mouse at 100, 670.
                case "gui": Engine.ClickGui(Number(words[1]), Number(words[2])); Engine.Frame(); return;
                case "mouse": Engine.MoveMouse(Number(words[1]), Number(words[2])); return;
                case "key": Engine.PressKey(words[1]); Engine.Frame(); return;
                case "show": Show(); return;
                case "click":
                    // The mouse is pressed on the object for exactly one frame, which sends
                    // OnMouseDown and OnMouseOver to its scripts, and is then let go.
                    Engine.PutMouseOn(Named(rest), true);
                    Engine.Frame();
                    Engine.ReleaseMouse();
                    return;
                case "hold":
                    // The last word is the time and the rest the name: "hold bg (3) 0.5" holds on
                    // "bg (3)" for 0.5 / 0.02 = 25 frames.
                    Engine.PutMouseOn(Named(string.Join(" ", words.Skip(1).SkipLast(1))), true);
                    Engine.Run(Number(words[^1]));
                    Engine.ReleaseMouse();
                    return;
                case "press":
                    // onClick runs directly, with no mouse involved, and one frame then lets the
                    // scene react; an object without a Button is an error.
                    var button = Named(rest).GetComponent<Button>() ?? throw new ArgumentException(rest + " is not a button");
                    button.onClick.Invoke();
                    Engine.Frame();
                    return;
                default: throw new ArgumentException("unknown command: " + words[0]);
            }
        }
        catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
        {
            // A missing word gives IndexOutOfRangeException and a bad number FormatException, both
            // reported as usage with the whole line; an ArgumentException prints its own message,
            // and any other exception goes up to Main.
            output.WriteLine("error: " + (e is ArgumentException ? e.Message : "usage: " + line));
        }
    }

    static GameObject Named(string name) => GameObject.Find(name) ?? throw new ArgumentException("no object named " + name);

    /// <summary>
    /// Objects scaled to zero on x or y count as hidden and are left out of the listing.
    /// </summary>
    static bool Visible(Transform t) => t.lossyScale.x != 0 && t.lossyScale.y != 0;

    // Stands in for the renderer: what the last repaint drew, the UI and the sprites.
    void Show()
    {
        output.WriteLine("scene " + Engine.SceneName + (Appodeal.BannerShown ? " (banner shown)" : ""));
        foreach (var d in Engine.Drawing)
            output.WriteLine(d.Text != null ? $"label \"{d.Text}\" at {d.Rect} size {d.FontSize}" : $"texture {d.Texture?.name} at {d.Rect}");
        foreach (var o in Engine.Objects.Where(o => Visible(o.transform)))
        {
            var text = o.GetComponent<Text>();
            var image = o.GetComponent<Image>();
            var sprite = o.GetComponent<SpriteRenderer>();
            if (text != null) output.WriteLine($"text {o.name} \"{text.text}\" size {text.fontSize}");
            // overrideSprite wins when it is set; fill is printed with up to two decimals.
            if (image != null) output.WriteLine($"image {o.name} {(image.overrideSprite ?? image.sprite)?.name} fill {image.fillAmount:0.##}");
            if (sprite != null)
                output.WriteLine($"sprite {o.name} at {o.transform.position.x:0.##},{o.transform.position.y:0.##}"
                    + (sprite.color.Equals(Color.white) ? "" : " color " + sprite.color));
        }
    }
}

public static class Program
{
    public static void Main(string[] args)
    {
        // The prefs file comes from the PLAYERPREFS variable, or else player.prefs in the working
        // folder.
        PlayerPrefs.FilePath = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "player.prefs";
        // Exactly two arguments set the screen width and height; any other count keeps 1280 by
        // 720.
        var session = args.Length == 2 ? new Session(Console.Out, int.Parse(args[0]), int.Parse(args[1])) : new Session(Console.Out);
        // Commands are read until a script requests quit or the input ends.
        string line;
        while (!session.Ended && (line = Console.ReadLine()) != null) session.Execute(line);
    }
}
