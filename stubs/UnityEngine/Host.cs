// A plain stand-in for Unity's engine runtime, written for this game; not the engine.
// The host side, not in Unity: what the example and the tests use to drive the game.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Host
    {
        // The input held this frame.
        public static Vector3 MousePosition;
        public static bool MouseHeld;
        public static HashSet<string> Buttons = new HashSet<string>();
        public static HashSet<KeyCode> Keys = new HashSet<KeyCode>();
        public static List<Vector2> Touches = new List<Vector2>();

        // What OnGUI drew in the last frame: labels, button texts and textures.
        public static List<string> Drawn = new List<string>();

        // Builds the named scene when Application.LoadLevel asks for it.
        public static Action<string> SceneBuilder;

        public static bool QuitRequested;

        static List<Vector2> touchesBefore = new List<Vector2>();

        // The PlayerPrefs as they stand.
        public static IDictionary<string, int> Prefs { get { return PlayerPrefs.Values; } }

        // The scene's live objects.
        public static List<GameObject> Objects { get { return Scene.objects.FindAll(g => g.Live); } }

        // One frame: Awake, Start, FixedUpdate and physics, Update, coroutines, OnGUI, then the
        // destroys and a pending LoadLevel.
        public static void Step()
        {
            Input.ReadTouches(touchesBefore);
            Scene.clock += Time.deltaTime;
            foreach (GameObject g in Scene.objects.ToArray())
                foreach (Component c in g.components.ToArray()) Scene.Awake(c);
            foreach (GameObject g in Scene.objects.ToArray())
                foreach (Component c in g.components.ToArray())
                    if (c.awoken && !c.started && !c.destroyed && g.Live)
                    {
                        c.started = true;
                        if (c is MonoBehaviour) Scene.Send(c, "Start", true);
                    }
            if (Time.timeScale > 0)
            {
                Scene.Broadcast("FixedUpdate");
                Physics.Simulate();
            }
            Scene.Broadcast("Update");
            Scene.RunCoroutines();
            Drawn.Clear();
            Event.current.type = EventType.Repaint;
            Scene.Broadcast("OnGUI");
            Event.current.type = EventType.Layout;
            while (Scene.toDestroy.Count > 0)
            {
                Object o = Scene.toDestroy[0];
                Scene.toDestroy.RemoveAt(0);
                Scene.DestroyNow(o);
            }
            string level = Application.levelToLoad;
            Application.levelToLoad = null;
            if (level != null)
            {
                foreach (GameObject g in Scene.objects.ToArray()) Scene.DestroyNow(g);
                SceneBuilder?.Invoke(level);
            }
            Input.mouseBefore = Input.MouseNow;
            Input.buttonsBefore = new HashSet<string>(Buttons);
            touchesBefore = new List<Vector2>(Touches);
        }

        // The app goes to the background (true) or comes back (false): every live, started
        // behaviour gets OnApplicationPause.
        public static void ApplicationPause(bool paused)
        {
            Scene.Broadcast("OnApplicationPause", paused);
        }

        // Runs frames for the given seconds of game time.
        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / Physics.Step); i++) Step();
        }

        // Starts afresh: no objects, no input, time running, layer rules cleared, PlayerPrefs read
        // again from their file on first use.
        public static void Reset()
        {
            Scene.objects.Clear();
            Scene.toDestroy.Clear();
            Scene.routines.Clear();
            Scene.clock = 0;
            Physics.Reset();
            Time.timeScale = 1;
            MouseHeld = false;
            Buttons.Clear();
            Keys.Clear();
            Touches.Clear();
            touchesBefore.Clear();
            Input.mouseBefore = false;
            Input.buttonsBefore.Clear();
            Input.touchList = new Touch[0];
            Drawn.Clear();
            Application.levelToLoad = null;
            SceneBuilder = null;
            QuitRequested = false;
            PlayerPrefs.Forget();
        }
    }
}
