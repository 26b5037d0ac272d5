// A plain stand-in for Unity's engine runtime, written for this game; not the engine.
// Time, input, screen, GUI, application, PlayerPrefs and log.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>
        /// This is a fixed 0.02 s step scaled by timeScale, whereas Unity measures each real frame.
        /// </summary>
        public static float deltaTime { get { return Physics.Step * timeScale; } }
    }

    public enum KeyCode { None = 0, Escape = 27 }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position { get; internal set; }
        public TouchPhase phase { get; internal set; }
    }

    public static class Input
    {
        internal static HashSet<string> buttonsBefore = new HashSet<string>();
        internal static bool mouseBefore;
        internal static Touch[] touchList = new Touch[0];

        // As on a device, a held touch also stands for the left button, at the first touch.
        public static Vector3 mousePosition { get { return Host.MouseHeld || Host.Touches.Count == 0 ? Host.MousePosition : (Vector3)Host.Touches[0]; } }
        /// <summary>
        /// Only button 0 is read; any other button is always false, unlike Unity.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && MouseNow; }
        public static bool GetMouseButtonDown(int button) { return GetMouseButton(button) && !mouseBefore; }
        internal static bool MouseNow { get { return Host.MouseHeld || Host.Touches.Count > 0; } }
        public static bool GetButton(string name) { return Host.Buttons.Contains(name); }
        public static bool GetButtonDown(string name) { return GetButton(name) && !buttonsBefore.Contains(name); }
        public static bool GetKey(KeyCode key) { return Host.Keys.Contains(key); }
        public static Touch[] touches { get { return (Touch[])touchList.Clone(); } }
        public static int touchCount { get { return touchList.Length; } }
        public static Touch GetTouch(int index) { return touchList[index]; }

        // Touches held now begin, stay or move; those held before and let go end for one frame.
        internal static void ReadTouches(List<Vector2> before)
        {
            var list = new List<Touch>();
            for (int i = 0; i < Math.Max(before.Count, Host.Touches.Count); i++)
            {
                if (i >= Host.Touches.Count) list.Add(new Touch { position = before[i], phase = TouchPhase.Ended });
                else if (i >= before.Count) list.Add(new Touch { position = Host.Touches[i], phase = TouchPhase.Began });
                else
                {
                    bool still = Vector2.Distance(before[i], Host.Touches[i]) < 1e-3f;
                    list.Add(new Touch { position = Host.Touches[i], phase = still ? TouchPhase.Stationary : TouchPhase.Moved });
                }
            }
            touchList = list.ToArray();
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        /// <summary>
        /// The screen size is fixed at 800x480, whatever the window.
        /// </summary>
        public static int width { get { return 800; } }
        public static int height { get { return 480; } }
        public static int sleepTimeout { get; set; }
    }

    public class GUIStyle { }

    public enum EventType { MouseDown = 0, Repaint = 7, Layout = 8 }

    public class Event
    {
        public EventType type { get; internal set; }
        public static Event current { get; internal set; } = new Event { type = EventType.Layout };
    }

    public static class GUI
    {
        public static int depth { get; set; }
        // GUI rectangles have their origin at the top left.
        public static bool Button(Rect position, string text)
        {
            Host.Drawn.Add(text);
            // The click counts when the button goes down, whereas Unity's GUI.Button reports it on
            // release over the button.
            return Input.GetMouseButtonDown(0) && position.Contains(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
        }
        public static void Label(Rect position, string text, GUIStyle style) { Host.Drawn.Add(text); }
    }

    public static class Graphics
    {
        public static void DrawTexture(Rect screenRect, Texture texture, Material mat)
        {
            Host.Drawn.Add("texture " + (texture ? texture.name : "") + " " + screenRect.width.ToString("0") + "x" + screenRect.height.ToString("0"));
        }
    }

    public static class Application
    {
        internal static string levelToLoad;
        public static void LoadLevel(string name)
        {
            Console.WriteLine("LoadLevel: " + name);
            levelToLoad = name;
        }
        public static void Quit()
        {
            Console.WriteLine("Quit");
            PlayerPrefs.Save();
            Host.QuitRequested = true;
        }
        public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
    }

    // Ints kept in memory, written to a plain key=value file by Save and on quit.
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;

        internal static string FilePath { get { return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt"; } }

        internal static Dictionary<string, int> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, int>();
                if (File.Exists(FilePath))
                    foreach (string line in File.ReadAllLines(FilePath))
                    {
                        int eq = line.LastIndexOf('=');
                        if (eq > 0 && int.TryParse(line.Substring(eq + 1), out int v)) values[line.Substring(0, eq)] = v;
                    }
                return values;
            }
        }

        public static int GetInt(string key) { return Values.TryGetValue(key, out int v) ? v : 0; }
        public static void SetInt(string key, int value) { Values[key] = value; }
        public static void Save()
        {
            var lines = new List<string>();
            foreach (var kv in Values) lines.Add(kv.Key + "=" + kv.Value);
            File.WriteAllLines(FilePath, lines);
        }
        internal static void Forget() { values = null; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }
}
