using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the game as the example's host does.</summary>
static class Play
{
    public static void Load(string scene)
    {
        Host.Reset();
        Scenes.RegisterAll();
        Host.Load(scene);
    }

    public static T Find<T>() where T : Object { return (T)Object.FindObjectOfType(typeof(T)); }

    /// <summary>Loads a level and runs its first frames, so that every script has started.</summary>
    public static void StartLevel(string scene = "1")
    {
        Load(scene);
        Host.Step(2);
    }

    public static GameObject Sphere { get { return GameObject.Find("Sphere"); } }

    public static CharacterSphere Character { get { return Find<CharacterSphere>(); } }

    /// <summary>Puts the sphere at a point of the level and runs a frame.</summary>
    public static void MoveSphere(float y, float z)
    {
        Sphere.transform.position = new Vector3(0, y, z);
        Host.Step();
    }

    /// <summary>Adds a script with the placeholders that the example's scenes give.</summary>
    public static T Add<T>(GameObject o) where T : MonoBehaviour, new()
    {
        T script = o.AddComponent<T>();
        Scenes.Fill(script);
        return script;
    }

    public static void Hold(KeyCode key, int frames)
    {
        Host.Hold(key);
        Host.Step(frames);
        Host.Release(key);
    }

    /// <summary>Holds a key for a frame and lets it go in the next.</summary>
    public static void Press(KeyCode key)
    {
        Hold(key, 1);
        Host.Step();
    }

    /// <summary>Clicks the centre of the GUI element whose line ends with the text.</summary>
    public static void Click(string text)
    {
        string line = Host.GuiLines.First(l => l.EndsWith(" " + text));
        string[] box = line.Split('[', ']')[1].Split(' ', ',', 'x');
        Host.Click(float.Parse(box[0]) + float.Parse(box[2]) / 2, float.Parse(box[1]) + float.Parse(box[3]) / 2);
        Host.Step();
    }

    public static bool Shows(string text) { return Host.GuiLines.Any(l => l.Contains(text)); }
}
