using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Does the host's part: registers the scenes, loads the first and runs frames from typed input.
/// Each line holds key names to hold, optionally "click X Y" (GUI coordinates, y down) and a number
/// of frames (default 1); the keys are released after the line.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.RegisterAll();
        Host.Load("splash");
        string line;
        while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            int frames = 1;
            for (int i = 0; i < words.Length; i++)
            {
                if (words[i] == "click" && i + 2 < words.Length)
                {
                    Host.Click(float.Parse(words[i + 1], CultureInfo.InvariantCulture), float.Parse(words[i + 2], CultureInfo.InvariantCulture));
                    i += 2;
                }
                else if (int.TryParse(words[i], out int n)) frames = n;
                else if (Enum.TryParse(words[i], true, out KeyCode key)) Host.Hold(key);
                else Console.WriteLine("unknown word: " + words[i]);
            }
            Host.OpenedUrl = null;
            Host.Step(frames);
            Host.ReleaseAll();
            Console.WriteLine("scene " + Application.loadedLevelName);
            GameObject sphere = GameObject.Find("Sphere");
            if (sphere) Console.WriteLine("sphere position " + sphere.transform.position + " velocity " + sphere.rigidbody.velocity);
            GameObject camera = GameObject.Find("Main Camera");
            if (camera) Console.WriteLine("camera position " + camera.transform.position);
            if (Host.OpenedUrl != null) Console.WriteLine("opened " + Host.OpenedUrl);
            foreach (string gui in Host.GuiLines) Console.WriteLine("  " + gui);
        }
    }
}
