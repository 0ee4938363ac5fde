// Stand-in for the Unity engine (namespace UnityEngine): only the members the game's scripts call.
// Objects, components and the static services behave as the engine does where the game depends on
// it; what a player would see is printed, one line a change (see Engine.cs for the frame loop).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity, where GetComponent gives null when the object has no such component, a missing
    /// engine component is added here and returned. Only a MonoBehaviour type can come back null.
    /// </summary>
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o) { return !Dead(o); }
        public static bool operator ==(Object a, Object b) { return Dead(a) ? Dead(b) : (object)a == (object)b; }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        static bool Dead(Object o) { return (object)o == null || o.destroyed; }

        public static void Destroy(Object o) { Engine.Destroy(o); }
        public static void DontDestroyOnLoad(Object o) { Engine.Keep(o); }
        public static T FindObjectOfType<T>() where T : Object { return Engine.FindObjectOfType<T>(); }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool placeholder, kept;
        bool active = true;
        string tagName = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            AddComponent(typeof(Transform));
            Engine.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public string tag { get { return tagName; } set { tagName = value; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            Engine.Print((value ? "on " : "off ") + name);
            if (value) Engine.Wake(this);
        }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            if (c is Behaviour b) b.on = !placeholder;
            components.Add(c);
            if (c is MonoBehaviour m) Engine.AddScript(m);
            return c;
        }

        /// <summary>Engine components are there when asked for; a script is found or null.</summary>
        public T GetComponent<T>() where T : Component
        {
            foreach (var c in components) if (c is T t) return t;
            return typeof(MonoBehaviour).IsAssignableFrom(typeof(T)) ? null : (T)AddComponent(typeof(T));
        }

        public static GameObject FindWithTag(string tag) { return Engine.FindWithTag(tag); }
        public static GameObject FindGameObjectWithTag(string tag) { return Engine.FindWithTag(tag); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
        internal string Who { get { return gameObject.name + " " + GetType().Name; } }
    }

    public class Behaviour : Component
    {
        internal bool on = true;
        public bool enabled
        {
            get { return on; }
            set { if (on != value) { on = value; Engine.Print(Who + (value ? " on" : " off")); } }
        }
    }

    public class Transform : Component
    {
        Vector3 at;
        Transform above;

        public Vector3 position
        {
            get { return at; }
            set { if (at != value) { at = value; Engine.Print(gameObject.name + " at " + value); } }
        }

        public Transform parent
        {
            get { return above; }
            set { if (above != value) { above = value; Engine.Print(gameObject.name + " parent " + (value == null ? "none" : value.gameObject.name)); } }
        }

        /// <summary>Nothing is rendered here, so the facing is what is printed.</summary>
        public void LookAt(Transform target)
        {
            // Unity would turn the transform toward the target. Here no rotation is kept at all,
            // and only this line is printed.
            Engine.Print(gameObject.name + " faces " + target.gameObject.name);
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        /// <summary>
        /// Each coordinate is compared exactly, whereas Unity's Vector3 == also counts nearly equal
        /// vectors as equal.
        /// </summary>
        public static bool operator ==(Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public override bool Equals(object o) { return o is Vector3 v && v == this; }
        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }
        public static float Distance(Vector3 a, Vector3 b)
        {
            var d = a - b;
            return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        }
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z);
        }
    }

    public class Collider : Component { }
    public class Rigidbody : Component
    {
        bool kinematic;
        public bool isKinematic
        {
            get { return kinematic; }
            set { if (kinematic != value) { kinematic = value; Engine.Print(Who + " kinematic " + value); } }
        }
    }
    public class AudioSource : Behaviour { }
    public class Renderer : Behaviour { }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> flags = new Dictionary<string, bool>();
        public void SetBool(string flag, bool value)
        {
            if (flags.TryGetValue(flag, out bool was) && was == value) return;
            flags[flag] = value;
            Engine.Print(Who + " " + flag + " " + value);
        }
    }

    /// <summary>What a collision hands the script: the other body.</summary>
    public class Collision
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
    }

    public class YieldInstruction { }
    public class Coroutine : YieldInstruction { }
    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started, awoken;

        public Coroutine StartCoroutine(string methodName) { Engine.StartRoutine(this, methodName); return new Coroutine(); }
        public void Invoke(string methodName, float time) { Engine.Later(this, methodName, time); }
        public bool IsInvoking(string methodName) { return Engine.Pending(this, methodName, false); }
        public void CancelInvoke(string methodName) { Engine.Pending(this, methodName, true); }
        public static void print(object message) { Debug.Log(message); }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    /// <summary>Immediate-mode GUI: nothing is drawn here, and the engine stand-in calls no OnGUI.</summary>
    public static class GUI
    {
        public delegate void WindowFunction(int id);
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text) { return clientRect; }
        public static void Label(Rect position, string text) { }
        /// <summary>
        /// This always gives false, so no press is ever reported, while Unity gives true when the
        /// button is clicked.
        /// </summary>
        public static bool Button(Rect position, string text) { return false; }
    }

    public static class Time
    {
        public static float timeScale = 1f;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        /// <summary>
        /// These are fixed values that can be assigned. Unity's width and height report the real
        /// screen and cannot be set.
        /// </summary>
        public static int width = 1920, height = 1080, sleepTimeout = -2;
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public static class Application
    {
        /// <summary>
        /// This only prints the address, where Unity would open it.
        /// </summary>
        public static void OpenURL(string url) { Engine.Print("url " + url); }
        public static void Quit() { Engine.Print("quit"); Engine.Quit = true; }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Print("log " + message); }
    }

    /// <summary>
    /// Kept in the plain file named by PLAYERPREFS_FILE (else playerprefs.txt in the working
    /// directory), one "key TAB type TAB value" line each, written on every change.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;

        static string FileName
        {
            get
            {
                string f = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
                return string.IsNullOrEmpty(f) ? "playerprefs.txt" : f;
            }
        }

        internal static void Reload()
        {
            values = new Dictionary<string, string>();
            if (!File.Exists(FileName)) return;
            foreach (var line in File.ReadAllLines(FileName))
            {
                int tab = line.IndexOf('\t');
                if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
            }
        }

        static string Get(string key, char type)
        {
            if (values == null) Reload();
            return values.TryGetValue(key, out string v) && v.Length > 1 && v[0] == type ? v.Substring(2) : null;
        }

        static void Set(string key, char type, string value)
        {
            if (Get(key, type) == value) return;
            values[key] = type + "\t" + value;
            var lines = new List<string>();
            foreach (var kv in values) lines.Add(kv.Key + "\t" + kv.Value);
            File.WriteAllLines(FileName, lines);
        }

        public static int GetInt(string key) { string v = Get(key, 'i'); return v == null ? 0 : int.Parse(v, CultureInfo.InvariantCulture); }
        public static float GetFloat(string key) { string v = Get(key, 'f'); return v == null ? 0f : float.Parse(v, CultureInfo.InvariantCulture); }
        public static string GetString(string key) { return Get(key, 's') ?? ""; }
        public static void SetInt(string key, int value) { Set(key, 'i', value.ToString(CultureInfo.InvariantCulture)); }
        public static void SetFloat(string key, float value) { Set(key, 'f', value.ToString("R", CultureInfo.InvariantCulture)); }
        public static void SetString(string key, string value) { Set(key, 's', value); }
    }
}
