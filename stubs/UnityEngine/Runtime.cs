// Stand-in for the engine's services (UnityEngine): Time, Input, Screen, Camera, Application,
// PlayerPrefs, Resources, AudioSource and AudioClip (state only: there is no sound device),
// LineRenderer, Debug, WaitForSeconds, and AndroidJavaClass/AndroidJavaObject (there is no Java VM:
// every call is recorded for the host to print).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime => 1f / 60;
        internal static double time;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        internal static bool press, release, escape, down, up, held;
        internal static GameObject target, pressed;
        public static Vector3 mousePosition { get; private set; }

        public static bool GetMouseButtonDown(int button) => button == 0 && down;
        public static bool GetMouseButtonUp(int button) => button == 0 && up;
        public static bool GetKeyDown(KeyCode key) => key == KeyCode.Escape && escape;

        internal static void Point(Vector3 world) => mousePosition = Camera.main.WorldToScreenPoint(world);
        /// <summary>The press or release asked for this frame takes effect, with its pointer messages.</summary>
        internal static void SendMouseMessages()
        {
            down = press && !held; up = release && held;
            if (down) { held = true; pressed = target; if (pressed != null) pressed.Send("OnMouseDown", null, false); }
            if (up) { held = false; pressed?.Send("OnMouseUp", null, false); pressed = null; target = null; }
        }
        internal static void EndFrame() => press = release = escape = down = up = false;
        internal static void Reset() { EndFrame(); held = false; target = pressed = null; mousePosition = Vector3.zero; }
    }

    public static class Screen
    {
        public static int width { get; set; } = 960;
        public static int height { get; set; } = 640;
    }

    /// <summary>Orthographic: the screen's centre at the camera's x, y; 10 world units over its height.</summary>
    public class Camera : Behaviour
    {
        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
        float UnitsPerPixel => 10f / Screen.height;
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            var c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * UnitsPerPixel, c.y + (p.y - Screen.height / 2f) * UnitsPerPixel, c.z);
        }
        internal Vector3 WorldToScreenPoint(Vector3 w)
        {
            var c = transform.position;
            return new Vector3(Screen.width / 2f + (w.x - c.x) / UnitsPerPixel, Screen.height / 2f + (w.y - c.y) / UnitsPerPixel, 0);
        }
    }

    public static class Application
    {
        public static void Quit() { Debug.Log("Application.Quit"); Host.QuitRequested = true; }
    }

    /// <summary>In memory; loaded from and written to a file once the host names one.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        static string file;

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetInt(string key, int value)
        {
            values[key] = value;
            if (file != null) File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
        }

        /// <summary>Host side: the file that keeps the values between runs.</summary>
        public static void UseFile(string path)
        {
            file = path;
            if (!File.Exists(path)) return;
            foreach (var line in File.ReadAllLines(path))
            {
                var parts = line.Split('=');
                if (parts.Length == 2 && int.TryParse(parts[1], out var v)) values[parts[0]] = v;
            }
        }
        internal static void Clear() { values.Clear(); file = null; }
    }

    public static class Resources
    {
        public static Object Load(string path) => Host.assets.TryGetValue(path, out var a) ? a : null;
        /// <summary>Nothing to free here.</summary>
        public static void UnloadUnusedAssets() { }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1;
        public bool isPlaying { get; private set; }
        /// <summary>How many one-shots were played: the host's only way to hear them.</summary>
        public int oneShots { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip clip) => oneShots++;
    }

    public class LineRenderer : Behaviour
    {
        Vector3[] vertices = new Vector3[0];
        public int positionCount => vertices.Length;
        public void SetVertexCount(int count) => Array.Resize(ref vertices, count);
        public void SetPosition(int index, Vector3 position) => vertices[index] = position;
        public Vector3 GetPosition(int index) => vertices[index];
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AndroidJavaObject : IDisposable
    {
        /// <summary>Every call made on a Java object or class: (whom, method, arguments).</summary>
        public static readonly List<(string target, string method, object[] args)> Calls = new List<(string, string, object[])>();
        public string Name { get; }
        public AndroidJavaObject(string name) { Name = name; }
        public void Call(string methodName, params object[] args) => Record(methodName, args);
        protected void Record(string methodName, object[] args)
        {
            Calls.Add((Name, methodName, args));
            Console.WriteLine($"java: {Name}.{methodName}({string.Join(", ", args.Select(a => a is AndroidJavaObject j ? j.Name : a))})");
        }
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
        public void CallStatic(string methodName, params object[] args) => Record(methodName, args);
        /// <summary>An object that stands for that static field.</summary>
        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject => (T)new AndroidJavaObject(Name + "." + fieldName);
    }
}
