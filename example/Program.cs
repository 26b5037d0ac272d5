// The start: plays the game from its first scene, "Loading", reading one command a line from
// standard input and running frames between them (see the README).
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        // The builder is set before the first scene so that a LoadLevel from any script later
        // builds its scene through Scenes.Build as well.
        Host.SceneBuilder = Scenes.Build;
        Scenes.Build("Loading");
        string line;
        // Reading stops at the end of input or once the game asks to quit, and PlayerPrefs are
        // saved after either.
        while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
        {
            string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (a.Length == 0) continue;
            Console.WriteLine("> " + line.Trim());
            switch (a[0])
            {
                // Arguments are read by position and nothing here catches an exception, so a
                // command short of its words throws and ends the run; drag takes x, y and then
                // seconds.
                case "wait": Host.Run(Number(a[1])); break;
                case "click": Hold(() => { Mouse(a); Host.MouseHeld = true; }, 0.02f); break;
                case "drag": Hold(() => { Mouse(a); Host.MouseHeld = true; }, Number(a[3])); break;
                case "press": Hold(() => Host.Buttons.Add(a[1]), 0.02f); break;
                case "hold": Hold(() => Host.Buttons.Add(a[1]), Number(a[2])); break;
                case "tap": Hold(() => Host.Touches.Add(new Vector2(Number(a[1]), Number(a[2]))), 0.02f); break;
                // The key name must match a KeyCode member exactly, case included, or Enum.Parse
                // throws.
                case "key": Hold(() => Host.Keys.Add((KeyCode)Enum.Parse(typeof(KeyCode), a[1])), 0.02f); break;
                case "background": Host.ApplicationPause(a[1] == "on"); break;
                case "show": Show(); break;
                default: Console.WriteLine("unknown command: " + a[0]); break;
            }
        }
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Invariant culture, so "0.5" reads the same whatever the machine's locale.
    /// </summary>
    static float Number(string s)
    {
        return float.Parse(s, CultureInfo.InvariantCulture);
    }

    static void Mouse(string[] a)
    {
        Host.MousePosition = new Vector3(Number(a[1]), Number(a[2]), 0);
    }

    // Holds the input for the given time, then lets it go for one frame.
    static void Hold(Action press, float seconds)
    {
        press();
        // One frame per 0.02 seconds and at least one: 0.5 gives 25 held frames, while 0.01 gives
        // 0.5, which Math.Round rounds to 0 (halves go to even) and Math.Max raises to 1.
        for (int i = 0; i < Math.Max(1, Math.Round(seconds / 0.02f)) && !Host.QuitRequested; i++) Host.Step();
        // All input is released together and one more frame runs, so the scripts see the input end
        // before the next command starts.
        Host.MouseHeld = false;
        Host.Buttons.Clear();
        Host.Keys.Clear();
        Host.Touches.Clear();
        if (!Host.QuitRequested) Host.Step();
    }

    /// <summary>
    /// Lists the live objects (the tag only when it is not Untagged, the GUIText text when there is
    /// one), then what OnGUI drew in the last frame, the prefs and the time scale.
    /// </summary>
    static void Show()
    {
        foreach (GameObject g in Host.Objects)
        {
            GUIText text = g.GetComponent<GUIText>();
            Console.WriteLine("  " + g.name + (g.tag != "Untagged" ? " [" + g.tag + "]" : "") + " at " + g.transform.position
                + (text ? " text \"" + text.text + "\"" : ""));
        }
        foreach (string drawn in Host.Drawn) Console.WriteLine("  drawn: " + drawn);
        foreach (var pref in Host.Prefs) Console.WriteLine("  pref " + pref.Key + "=" + pref.Value);
        Console.WriteLine("  time scale " + Time.timeScale);
    }
}
