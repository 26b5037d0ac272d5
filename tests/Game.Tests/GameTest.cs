// The shared set-up: a fresh scene and PlayerPrefs file per test, and the few helpers that build
// objects and play input through the stand-in's frame loop.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
    protected readonly List<string> Loaded = new List<string>();
    protected readonly StringWriter Output = new StringWriter();

    protected GameTest()
    {
        Host.Reset();
        Environment.SetEnvironmentVariable("PLAYERPREFS", Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt"));
        Host.SceneBuilder = Loaded.Add;
        Console.SetOut(Output);
    }

    protected static T Make<T>(string name = "obj") where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    // A GUITexture covering the pixel rectangle (x, y, w, h), origin bottom-left.
    protected static GUITexture Gui(string name, float x, float y, float w = 50, float h = 50)
    {
        GUITexture t = Make<GUITexture>(name);
        t.pixelInset = new Rect(x, y, w, h);
        return t;
    }

    protected static GameObject Spawn(GameObject prefab, Vector3 at)
    {
        return (GameObject)UnityEngine.Object.Instantiate(prefab, at, Quaternion.identity);
    }

    // The arena's fighter of type T, its joystick and buttons, started.
    protected static T Fighter<T>(string name) where T : MonoBehaviour, new()
    {
        Scenes.Joystick();
        T fighter = Spawn(Scenes.Fighter<T>(name, Scenes.PlayerAttacks(), new Color(1, 0, 0, 1)), Vector3.zero).GetComponent<T>();
        Frames(2);
        return fighter;
    }

    protected static void Frames(int n = 1)
    {
        for (int i = 0; i < n; i++) Host.Step();
    }

    protected static void Click(float x, float y)
    {
        Host.MousePosition = new Vector3(x, y, 0);
        Host.MouseHeld = true;
        Host.Step();
        Host.MouseHeld = false;
        Host.Step();
    }

    protected static void Press(string button)
    {
        Host.Buttons.Add(button);
        Host.Step();
        Host.Buttons.Remove(button);
        Host.Step();
    }

    // Holds a touch on the arena's touch area, right of the joystick ring, for half a second.
    protected static bool TouchSteersRight(Component body)
    {
        Host.Touches.Add(new Vector2(300, 144));
        Host.Run(0.5f);
        Host.Touches.Clear();
        Host.Step();
        return body.transform.position.x > 1;
    }

    protected static void Tap(float x, float y)
    {
        Host.Touches.Add(new Vector2(x, y));
        Host.Step();
        Host.Touches.Clear();
        Host.Step();
    }
}
