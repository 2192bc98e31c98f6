// Stand-in for the Unity engine's player loop and static services (UnityEngine): frames, messages,
// coroutines, input, screen, GUI, scenes and saved preferences. Engine is the host's side: it runs
// frames and feeds taps and keys; the rest mirrors what the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> pending = new List<Object>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static readonly HashSet<string> logged = new HashSet<string>();
        static int frame;
        internal static double now;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double wakeAt;
            public int wakeFrame;
        }

        /// <summary>Runs one frame: a level asked for is loaded, then Start for new scripts, FixedUpdate, Update, due coroutines, LateUpdate, OnGUI.</summary>
        public static void Frame(float seconds = 1 / 30f)
        {
            if (Application.loading != null)
            {
                ClearScene();
                if (Application.scenes.TryGetValue(Application.loading, out var build)) build();
                Application.loading = null;
            }
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            now += Time.deltaTime;
            for (bool again = true; again;)
            {
                again = false;
                foreach (var s in Scripts())
                    if (!s.started) { s.started = again = true; Call(s, "Start"); }
            }
            // FixedUpdate runs exactly once per frame with the frame's deltaTime, unlike Unity,
            // which runs it on a fixed timestep, zero or more times per frame.
            Send("FixedUpdate");
            Send("Update");
            foreach (var r in routines.ToArray())
            {
                if (!Alive(r.owner)) routines.Remove(r);
                else if (frame >= r.wakeFrame && now + 1e-6 >= r.wakeAt) Step(r);
            }
            Send("LateUpdate");
            GUI.texts.Clear();
            // OnGUI is called once per frame, unlike Unity, which calls it once for each GUI
            // event, such as layout and repaint.
            foreach (var s in Scripts())
                if (s.started && Alive(s)) { GUI.matrix = Matrix4x4.TRS(default, Quaternion.identity, new Vector3(1, 1, 1)); Call(s, "OnGUI"); }
            foreach (var o in pending.ToArray()) Remove(o);
            pending.Clear();
            Input.EndFrame();
        }

        /// <summary>Runs frames of the given length over a span of seconds.</summary>
        public static void Run(float seconds, float step = 1 / 30f)
        {
            for (float t = 0; t < seconds - 1e-4f; t += step) Frame(step);
        }

        /// <summary>A tap at a point in 1920x1080 GUI units (y down from the top): mouse and touch down for a frame, then up.</summary>
        public static void Tap(float x, float y)
        {
            var p = new Vector2(x * Screen.width / 1920f, Screen.height - y * Screen.height / 1080f);
            Input.mousePosition = p;
            Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = p } };
            Input.SetMouse(true);
            Frame();
            Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = p } };
            Input.SetMouse(false);
            Frame();
            Input.touches = new Touch[0];
        }

        /// <summary>A key held for a frame, then released for a frame.</summary>
        public static void Press(KeyCode key)
        {
            Input.SetKey(key, true);
            Frame();
            Input.SetKey(key, false);
            Frame();
        }

        /// <summary>Empties the scene and stops every coroutine; game time, input, screen, gravity and volume start anew.</summary>
        public static void Reset()
        {
            ClearScene();
            now = 0;
            Time.timeScale = 1;
            Input.Reset();
            Screen.width = 1920;
            Screen.height = 1080;
            Screen.orientation = ScreenOrientation.LandscapeLeft;
            Physics.gravity = new Vector3(0, -9.81f, 0);
            AudioListener.volume = 1;
            Application.loadedLevelName = Application.loading = null;
            Application.quit = false;
        }

        internal static void ClearScene()
        {
            foreach (var g in objects.ToArray())
                if (g.InScene) Remove(g);
            objects.Clear();
            pending.Clear();
            routines.Clear();
        }

        static List<MonoBehaviour> Scripts()
        {
            var list = new List<MonoBehaviour>();
            foreach (var g in objects.ToArray())
                if (g.InScene)
                    foreach (var c in g.components)
                        if (c is MonoBehaviour s && !s.destroyed) list.Add(s);
            return list;
        }

        static void Send(string message)
        {
            foreach (var s in Scripts())
                if (s.started && Alive(s)) Call(s, message);
        }

        static bool Alive(MonoBehaviour s) => !s.destroyed && s.gameObject.InScene;

        static void Remove(Object o)
        {
            if (o is GameObject g)
            {
                foreach (var child in g.transform.children.ToArray()) Remove(child.gameObject);
                g.transform.parentTransform?.children.Remove(g.transform);
                g.transform.parentTransform = null;
                foreach (var c in g.components) c.destroyed = true;
                objects.Remove(g);
            }
            else if (o is Component c) c.gameObject.components.Remove(c);
            o.destroyed = true;
        }

        /// <summary>Calls a script's method by name (private ones too); an IEnumerator result runs as a coroutine.</summary>
        internal static bool Call(MonoBehaviour script, string message, object value = null)
        {
            var key = (script.GetType(), message);
            if (!methods.TryGetValue(key, out var method))
            {
                for (Type t = script.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == message && m.GetParameters().Length <= 1);
                methods[key] = method;
            }
            if (method == null) return false;
            try
            {
                object result = method.Invoke(script, method.GetParameters().Length == 1 ? new[] { value } : null);
                if (result is IEnumerator routine) StartCoroutine(script, routine);
            }
            catch (TargetInvocationException e)
            {
                Log(script.GetType().Name + "." + message + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
            return true;
        }

        internal static void Log(string error)
        {
            // Each distinct error text is printed only once per run, unlike Unity, which logs
            // every exception it catches from a script.
            if (logged.Add(error)) Console.Error.WriteLine(error);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Step(r);
        }

        static void Step(Routine r)
        {
            try
            {
                if (r.body.MoveNext())
                {
                    var wait = r.body.Current as WaitForSeconds;
                    r.wakeFrame = wait == null ? frame + 1 : 0;
                    r.wakeAt = wait == null ? 0 : now + wait.seconds;
                    return;
                }
            }
            catch (Exception e)
            {
                Log(r.owner.GetType().Name + " coroutine: " + e.GetType().Name + ": " + e.Message);
            }
            routines.Remove(r);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1920x1080 and settable, where Unity's Screen size is read-only and comes from
        /// the display.
        /// </summary>
        public static int width = 1920, height = 1080;
        public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class GUI
    {
        public static int depth;
        public static GUISkin skin;
        public static Matrix4x4 matrix;
        /// <summary>Texts drawn by buttons and boxes in the last frame, for the host to read.</summary>
        public static readonly List<string> texts = new List<string>();

        static bool MouseIn(Rect r)
        {
            Vector3 s = matrix.scale, t = matrix.translation;
            var onScreen = new Rect(r.x * s.x + t.x, r.y * s.y + t.y, r.width * s.x, r.height * s.y);
            return onScreen.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
        }

        static void Draw(string text)
        {
            if (!string.IsNullOrEmpty(text)) texts.Add(text);
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Draw(text);
            // True on any frame the mouse is released over the rect, wherever the press began,
            // unlike Unity, whose button also needs the press to start on it.
            return Input.GetMouseButtonUp(0) && MouseIn(position);
        }

        public static bool RepeatButton(Rect position, string text, GUIStyle style)
        {
            Draw(text);
            return Input.GetMouseButton(0) && MouseIn(position);
        }

        public static void Box(Rect position, string text, GUIStyle style) => Draw(text);
    }

    public static class Input
    {
        public static Vector3 acceleration;
        public static Vector3 mousePosition;
        public static Touch[] touches = new Touch[0];
        static bool mouse, mouseBefore;
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysBefore = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0;
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key) && !keysBefore.Contains(key);
        public static bool GetKeyUp(KeyCode key) => !keys.Contains(key) && keysBefore.Contains(key);
        /// <summary>
        /// Only button 0 is tracked; any other button always reads as up, unlike Unity.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && mouse;
        public static bool GetMouseButtonDown(int button) => button == 0 && mouse && !mouseBefore;
        public static bool GetMouseButtonUp(int button) => button == 0 && !mouse && mouseBefore;

        /// <summary>Host calls: the state that the next frames see.</summary>
        public static void SetMouse(bool held) => mouse = held;
        public static void SetKey(KeyCode key, bool held)
        {
            if (held) keys.Add(key); else keys.Remove(key);
        }
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        internal static void EndFrame()
        {
            mouseBefore = mouse;
            keysBefore.Clear();
            keysBefore.UnionWith(keys);
        }

        internal static void Reset()
        {
            mouse = mouseBefore = false;
            keys.Clear();
            keysBefore.Clear();
            axes.Clear();
            touches = new Touch[0];
            acceleration = mousePosition = default;
        }
    }

    public static class Application
    {
        /// <summary>Host side: the scene builders by level name, and what the game asked for last.</summary>
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static string loadedLevelName;
        public static bool quit;
        internal static string loading;

        /// <summary>The level changes at the start of the next frame; its name at once.</summary>
        public static void LoadLevel(string name) => loadedLevelName = loading = name;

        /// <summary>
        /// Only sets a flag for the host to read, where Unity's Quit ends a built player.
        /// </summary>
        public static void Quit() => quit = true;
    }

    /// <summary>Ints kept in a plain file beside the running program, so a new run sees them.</summary>
    public static class PlayerPrefs
    {
        static string FilePath => Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static Dictionary<string, int> saved;

        static Dictionary<string, int> Saved => saved ??= File.Exists(FilePath)
            ? File.ReadAllLines(FilePath).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => Saved.TryGetValue(key, out int v) ? v : defaultValue;

        /// <summary>
        /// Each SetInt writes the whole file at once, where Unity keeps changes in memory until
        /// PlayerPrefs.Save or quitting.
        /// </summary>
        public static void SetInt(string key, int value)
        {
            Saved[key] = value;
            File.WriteAllLines(FilePath, Saved.Select(p => p.Key + "=" + p.Value));
        }

        /// <summary>Host call: starts from no saved values.</summary>
        public static void DeleteAll()
        {
            saved = null;
            File.Delete(FilePath);
        }
    }
}
