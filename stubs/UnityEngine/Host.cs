// A plain stand-in for the Unity engine, written for this game: Host is the stand-in's own part,
// what a real Unity gets from the scene files and the devices (scenes, frames, keys, touches, clicks).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<Object> toDestroy = new List<Object>();
        static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, double due)> coroutines = new List<(MonoBehaviour, IEnumerator, double)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> keysNow = new HashSet<KeyCode>(), keysBefore = new HashSet<KeyCode>();
        internal static double clock, levelStart;
        internal static int loadedLevel = -1;
        internal static string loadedLevelName = "", pendingLoad;
        internal static Vector2? click;
        internal static Vector2 mouse;

        public static int ScreenWidth = 1280, ScreenHeight = 720;
        public static RuntimePlatform Platform = RuntimePlatform.LinuxPlayer;
        public static Touch[] Touches = new Touch[0];
        public static readonly List<string> GuiLines = new List<string>();
        public static readonly List<string> Errors = new List<string>();
        public static bool QuitRequested;
        public static string OpenedUrl;

        /// <summary>Forgets every scene, object, setting and saved value.</summary>
        public static void Reset()
        {
            objects.Clear(); components.Clear(); toDestroy.Clear(); scenes.Clear(); coroutines.Clear();
            held.Clear(); keysNow.Clear(); keysBefore.Clear(); GuiLines.Clear(); Errors.Clear();
            Physics.Clear();
            PlayerPrefs.values.Clear();
            clock = levelStart = 0; loadedLevel = -1; loadedLevelName = ""; pendingLoad = null;
            click = null; mouse = new Vector2(0, 0); Touches = new Touch[0];
            ScreenWidth = 1280; ScreenHeight = 720; Platform = RuntimePlatform.LinuxPlayer;
            QuitRequested = false; OpenedUrl = null;
            Time.timeScale = 1;
            Physics.gravity = new Vector3(0, -9.81f, 0);
            RenderSettings.ambientLight = new Color(0, 0, 0);
        }

        /// <summary>Adds a scene builder, in build order.</summary>
        public static void Register(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }

        /// <summary>Removes the running scene and builds the named one now.</summary>
        public static void Load(string name)
        {
            int index = scenes.FindIndex(s => s.Key == name);
            if (index < 0)
            {
                LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            foreach (GameObject o in objects)
            {
                // Old objects are only marked destroyed; no script gets OnDisable or OnDestroy,
                // which Unity sends to the scripts of the scene it unloads.
                o.destroyed = true;
                foreach (Component c in o.components) c.destroyed = true;
            }
            objects.Clear(); components.Clear(); toDestroy.Clear(); coroutines.Clear();
            Physics.Clear();
            loadedLevel = index;
            loadedLevelName = name;
            levelStart = clock;
            scenes[index].Value();
        }

        internal static void RequestLoad(string name) { pendingLoad = name; }

        internal static string SceneName(int index)
        {
            return index >= 0 && index < scenes.Count ? scenes[index].Key : index.ToString();
        }

        public static void Hold(KeyCode key) { held.Add(key); }
        public static void Release(KeyCode key) { held.Remove(key); }
        public static void ReleaseAll() { held.Clear(); }

        /// <summary>A click at a point in GUI coordinates (y down), seen by the next frame.</summary>
        public static void Click(float x, float y)
        {
            click = new Vector2(x, y);
            mouse = click.Value;
        }

        /// <summary>Runs frames of 0.02 s game time.</summary>
        public static void Step(int frames = 1)
        {
            for (int i = 0; i < frames && !QuitRequested; i++) Frame();
        }

        static void Frame()
        {
            clock += 0.02 * Time.timeScale;
            keysBefore = keysNow;
            keysNow = new HashSet<KeyCode>(held);

            foreach (MonoBehaviour m in Scripts())
                if (m.enabled && !m.started)
                {
                    m.started = true;
                    Send(m, "Start", null);
                }
            // FillUpdate note: FixedUpdate runs once every frame, even when Time.timeScale is 0;
            // Unity runs it at a fixed rate, zero or more times per frame, and not at all while
            // time is stopped.
            Each("FixedUpdate");
            Physics.Step();
            Each("Update");
            RunCoroutines();
            foreach (Component c in components.ToArray())
                if (c is Animation a && !a.destroyed) a.Advance(Time.deltaTime);

            GuiLines.Clear();
            Event.current = new Event { mousePosition = mouse };
            // OnGUI gets one call per frame; Unity calls it several times a frame, once per GUI
            // event such as layout and repaint.
            Each("OnGUI");
            Event.current = null;
            click = null;

            DestroyPending();
            if (pendingLoad != null)
            {
                string name = pendingLoad;
                pendingLoad = null;
                Load(name);
            }
        }

        static List<MonoBehaviour> Scripts()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (Component c in components)
                if (c is MonoBehaviour m) list.Add(m);
            return list;
        }

        static void Each(string message)
        {
            foreach (MonoBehaviour m in Scripts())
                if (m.enabled && m.started && !m.destroyed) Send(m, message, null);
        }

        internal static void SendToObject(GameObject o, string message, object arg)
        {
            if (o.destroyed) return;
            foreach (Component c in o.components.ToArray())
                if (c is MonoBehaviour m && !m.destroyed) Send(m, message, arg);
        }

        /// <summary>Calls a message by name, private or public, with its one parameter or none.</summary>
        internal static void Send(MonoBehaviour target, string message, object arg)
        {
            Type type = target.GetType();
            if (!methods.TryGetValue((type, message), out MethodInfo method))
            {
                method = type.GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                methods[(type, message)] = method;
            }
            if (method == null) return;
            try
            {
                method.Invoke(target, method.GetParameters().Length == 1 ? new[] { arg } : null);
            }
            catch (TargetInvocationException e)
            {
                Exception inner = e.InnerException ?? e;
                LogError(inner.GetType().Name + ": " + inner.Message + " in " + type.Name + "." + message);
            }
        }

        internal static void LogError(string text)
        {
            Errors.Add(text);
            Console.Error.WriteLine("Error: " + text);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Resume(owner, routine);
        }

        static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            bool more;
            try { more = routine.MoveNext(); }
            catch (Exception e)
            {
                LogError(e.GetType().Name + ": " + e.Message + " in " + owner.GetType().Name);
                return;
            }
            if (!more) return;
            // Any other yielded value, such as a nested IEnumerator, also resumes next frame;
            // Unity waits for a nested coroutine to finish.
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            // null waits for the next frame, WaitForSeconds until its time is due.
            coroutines.Add((owner, routine, wait != null ? clock + wait.seconds : clock + 1e-9));
        }

        static void RunCoroutines()
        {
            var due = coroutines.FindAll(c => c.due <= clock + 1e-9);
            coroutines.RemoveAll(c => c.due <= clock + 1e-9 || c.owner.destroyed);
            foreach (var c in due)
                if (!c.owner.destroyed) Resume(c.owner, c.routine);
        }

        /// <summary>
        /// Destroyed scripts get no OnDisable or OnDestroy here, unlike Unity, which sends both.
        /// </summary>
        static void DestroyPending()
        {
            Object[] pending = toDestroy.ToArray();
            toDestroy.Clear();
            foreach (Object o in pending)
            {
                if (o is GameObject g) Remove(g);
                else if (o is Component c && !c.destroyed)
                {
                    c.destroyed = true;
                    c.gameObject.components.Remove(c);
                    components.Remove(c);
                }
            }
        }

        static void Remove(GameObject g)
        {
            if (g.destroyed) return;
            g.destroyed = true;
            foreach (Component c in g.components)
            {
                c.destroyed = true;
                components.Remove(c);
            }
            objects.Remove(g);
            foreach (Transform child in g.transform.children.ToArray()) Remove(child.gameObject);
            if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
        }
    }
}
