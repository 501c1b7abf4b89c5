// A plain stand-in for the Unity engine, written for this game: time, screen, levels, saved values,
// sound, light, materials and the other small engine types that the game's scripts use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float time { get { return (float)Host.clock; } }
        /// <summary>
        /// A fixed 0.02 s per frame scaled by timeScale, unlike Unity, where deltaTime follows the
        /// real frame time.
        /// </summary>
        public static float deltaTime { get { return (float)(0.02 * timeScale); } }
        public static float timeSinceLevelLoad { get { return (float)(Host.clock - Host.levelStart); } }
    }

    public static class Screen
    {
        public static int width { get { return Host.ScreenWidth; } }
        public static int height { get { return Host.ScreenHeight; } }
    }

    public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

    public static class Application
    {
        public static RuntimePlatform platform { get { return Host.Platform; } }
        public static int loadedLevel { get { return Host.loadedLevel; } }
        public static string loadedLevelName { get { return Host.loadedLevelName; } }

        /// <summary>The level loads at the end of the frame.</summary>
        public static void LoadLevel(string name) { Host.RequestLoad(name); }
        public static void LoadLevel(int index) { Host.RequestLoad(Host.SceneName(index)); }
        /// <summary>
        /// Loads at the end of the frame like LoadLevel, not in the background as in Unity.
        /// </summary>
        public static void LoadLevelAsync(string levelName) { Host.RequestLoad(levelName); }
        public static void OpenURL(string url) { Host.OpenedUrl = url; }
        public static void Quit() { Host.QuitRequested = true; }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Saved values live only in memory, unlike Unity, which keeps PlayerPrefs across runs.
        /// </summary>
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt(string key) { return values.TryGetValue(key, out int v) ? v : 0; }
        public static void SetInt(string key, int value) { values[key] = value; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0f, 1f); }
    }

    public static class RenderSettings
    {
        public static Color ambientLight;
    }

    public sealed class AudioClip : Object { }

    public sealed class AudioSource : Behaviour
    {
        float vol = 1;
        public AudioClip clip;
        public float pitch = 1;
        public int priority = 128;
        public bool loop;
        public bool isPlaying { get; private set; }
        public float volume { get { return vol; } set { vol = Math.Clamp(value, 0f, 1f); } }
        /// <summary>
        /// isPlaying stays true once set, even for a source that isn't looping; Unity clears it
        /// when a non-looping clip ends.
        /// </summary>
        public void Play() { isPlaying = true; }
    }

    public sealed class Light : Behaviour
    {
        float value = 1;
        public Color color = new Color(1, 1, 1);
        public float range = 10;
        public float intensity { get { return value; } set { this.value = Math.Clamp(value, 0f, 8f); } }
    }

    public sealed class Renderer : Component
    {
        public Material material = new Material();
        public bool enabled = true;
    }

    public sealed class Material : Object
    {
        public Texture mainTexture;
        public Color color = new Color(1, 1, 1);
    }

    public class Texture : Object { }

    public sealed class Texture2D : Texture
    {
        readonly int w, h;
        readonly Color[] pixels;

        public Texture2D(int width, int height)
        {
            w = width;
            h = height;
            pixels = new Color[width * height];
        }

        /// <summary>Coordinates wrap around the texture's size.</summary>
        public void SetPixel(int x, int y, Color color) { pixels[((y % h + h) % h) * w + (x % w + w) % w] = color; }

        public void Apply() { }
    }

    public sealed class Font : Object { }

    public sealed class Camera : Behaviour
    {
        public float fieldOfView = 60;

        /// <summary>The first camera of the running scene.</summary>
        public static Camera main { get { return (Camera)FindObjectOfType(typeof(Camera)); } }

        /// <summary>From the camera's position through a screen point (pixels, y up), fieldOfView being vertical.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            float tan = (float)Math.Tan(fieldOfView * Math.PI / 360);
            Vector3 local = new Vector3((2 * position.x / Screen.width - 1) * tan * Screen.width / Screen.height,
                (2 * position.y / Screen.height - 1) * tan, 1);
            return new Ray(transform.position, transform.rotation * local);
        }
    }

    public sealed class ParticleSystem : Component
    {
        public float startDelay;
    }

    public sealed class WWW { }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
