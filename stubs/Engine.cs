// Stand-in for the Unity engine's player loop (namespace UnityEngine). It holds the build's scene
// list, loads a scene at the end of the frame, fills the inspector fields that the start does not
// set with placeholders, and runs Awake, Start, Update, coroutines and Invoke in scaled time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public const float Step = 0.02f;
        public static Action<string> Output = Console.WriteLine;
        public static bool Quit;

        static string[] sceneNames;
        static Action<int> buildScene;
        static int scene = -1, pending = -1;
        static bool loading;
        static double time;
        static List<GameObject> objects = new List<GameObject>();
        static List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        static List<Routine> routines = new List<Routine>();
        static PriorityQueue<Routine, double> invokes = new PriorityQueue<Routine, double>();
        static List<Action> callbacks = new List<Action>();
        static List<Object> doomed = new List<Object>();

        class Routine { public MonoBehaviour owner; public IEnumerator steps; public MethodInfo method; public double due; public bool cancelled; }

        /// <summary>Starts the game at build index 0 of the scene list; build fills a scene.</summary>
        public static void Boot(string[] names, Action<int> build)
        {
            sceneNames = names;
            buildScene = build;
            PlayerPrefs.Reload();
            Load(0);
        }

        /// <summary>Runs frames for that many seconds at the fixed step.</summary>
        public static void Wait(double seconds)
        {
            for (long i = (long)Math.Round(seconds / Step); i > 0 && !Quit; i--) Frame();
        }

        public static void Frame()
        {
            foreach (var m in scripts.ToArray())
                if (Running(m) && !m.started) { m.started = true; Call(m, "Start"); }
            foreach (var m in scripts.ToArray())
                if (Running(m) && m.started) Call(m, "Update");
            // Each frame advances exactly 0.02 s scaled by Time.timeScale, whereas Unity's frame
            // time varies from frame to frame.
            time += Step * Time.timeScale;
            var now = callbacks;
            callbacks = new List<Action>();
            foreach (var a in now)
                try { a(); } catch (Exception e) { Fail(e); }
            while (invokes.TryPeek(out Routine r, out double due) && due <= time + 1e-6)
            {
                invokes.Dequeue();
                if (!r.owner.destroyed && !r.cancelled) Call(r.owner, r.method);
            }
            // Coroutines keep running while their object is hidden or their script is destroyed,
            // as long as the object itself lives; Unity stops a script's coroutines when its
            // object is deactivated or the script is destroyed.
            foreach (var r in routines.ToArray())
                if (r.due <= time + 1e-6 && routines.Contains(r)) Resume(r);
            foreach (var o in doomed.ToArray()) Kill(o);
            doomed.Clear();
            if (pending >= 0) Load(pending);
        }

        public static void Print(string line)
        {
            if (!loading) Output(line);
        }

        /// <summary>A live object of the scene by name, shown or hidden.</summary>
        public static GameObject Find(string name)
        {
            return objects.Find(o => o.name == name);
        }

        /// <summary>The live script of that class, one on a shown object first.</summary>
        public static MonoBehaviour Script(string className)
        {
            var all = scripts.FindAll(m => m.GetType().Name == className);
            return all.Find(m => m.gameObject.activeInHierarchy) ?? (all.Count > 0 ? all[0] : null);
        }

        /// <summary>Sends a message (a trigger or collision) to every script on the object.</summary>
        public static void Send(GameObject go, string message, object argument)
        {
            foreach (var c in go.components.ToArray())
                if (c is MonoBehaviour m && !m.destroyed) Call(m, Method(m, message), argument);
        }

        public static Scene ActiveScene { get { return new Scene { buildIndex = scene, name = sceneNames[scene] }; } }

        internal static bool NoAds { get { return Environment.GetEnvironmentVariable("ADS_NO_FILL") == "1"; } }

        /// <summary>An ad network's answer, delivered on the next frame.</summary>
        internal static void NextFrame(Action a) { callbacks.Add(a); }

        internal static void Request(string sceneName)
        {
            int index = Array.IndexOf(sceneNames, sceneName);
            if (index < 0) Print("log Scene '" + sceneName + "' couldn't be loaded: it is not in the build");
            else pending = index;
        }

        internal static void Request(int index)
        {
            if (index < 0 || index >= sceneNames.Length) Print("log Scene with build index " + index + " is not in the build");
            else pending = index;
        }

        internal static void Add(GameObject go) { objects.Add(go); }
        internal static void AddScript(MonoBehaviour m) { scripts.Add(m); }
        internal static void Destroy(Object o) { if (o) doomed.Add(o); }
        internal static void Keep(Object o) { (o as GameObject ?? ((Component)o).gameObject).kept = true; }

        internal static GameObject FindWithTag(string tag)
        {
            return objects.Find(o => o.tag == tag && o.activeInHierarchy);
        }

        internal static T FindObjectOfType<T>() where T : Object
        {
            foreach (var go in objects)
                if (go.activeInHierarchy)
                    foreach (var c in go.components)
                        if (c is T t) return t;
            return null;
        }

        /// <summary>Awake runs once, the first time the object is active.</summary>
        internal static void Wake(GameObject go)
        {
            if (loading || !go.activeInHierarchy) return;
            foreach (var c in go.components.ToArray())
                if (c is MonoBehaviour m && !m.awoken) { m.awoken = true; Call(m, "Awake"); }
        }

        internal static void StartRoutine(MonoBehaviour m, string name)
        {
            var method = Method(m, name);
            if (method == null) { Print("log Coroutine '" + name + "' couldn't be started!"); return; }
            IEnumerator steps;
            try { steps = (IEnumerator)method.Invoke(m, null); }
            catch (TargetInvocationException e) { Fail(e.InnerException); return; }
            var r = new Routine { owner = m, steps = steps };
            routines.Add(r);
            Resume(r);
        }

        internal static void Later(MonoBehaviour m, string name, float seconds)
        {
            var method = Method(m, name);
            if (method == null) Print("log Trying to Invoke method: " + m.GetType().Name + "." + name + " couldn't be called.");
            else invokes.Enqueue(new Routine { owner = m, method = method }, time + seconds);
        }

        /// <summary>Whether an Invoke of that method is still to come; cancel drops them all.</summary>
        internal static bool Pending(MonoBehaviour m, string name, bool cancel)
        {
            bool pending = false;
            foreach (var (r, _) in invokes.UnorderedItems)
                if (r.owner == m && r.method.Name == name && !r.cancelled) { pending = true; r.cancelled = cancel; }
            return pending;
        }

        static bool Running(MonoBehaviour m)
        {
            return !m.destroyed && m.enabled && m.gameObject.activeInHierarchy;
        }

        static void Resume(Routine r)
        {
            try
            {
                if (r.steps.MoveNext())
                {
                    // Any yield other than WaitForSeconds, such as WaitForEndOfFrame or a nested
                    // coroutine, just resumes on a later pass with no wait; Unity waits for the
                    // end of the frame, or for the nested coroutine to finish.
                    r.due = time + (r.steps.Current is WaitForSeconds w ? w.seconds : 0);
                    return;
                }
            }
            catch (Exception e) { Fail(e); }
            routines.Remove(r);
        }

        static void Load(int index)
        {
            foreach (var go in objects.ToArray()) if (!go.kept) Kill(go);
            scene = index;
            pending = -1;
            Print("scene " + sceneNames[index]);
            loading = true;
            int first = scripts.Count;
            buildScene(index);
            var fresh = scripts.GetRange(first, scripts.Count - first);
            foreach (var m in fresh) Fill(m);
            loading = false;
            foreach (var m in fresh) Wake(m.gameObject);
        }

        /// <summary>
        /// Inspector fields the start left empty: a GameObject or Component field gets the scene's
        /// object of that name (a hidden placeholder if there is none), a string gets "".
        /// </summary>
        static void Fill(MonoBehaviour m)
        {
            for (var t = m.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || f.GetValue(m) != null) continue;
                    if (f.FieldType == typeof(string)) f.SetValue(m, "");
                    else if (f.FieldType == typeof(GameObject)) f.SetValue(m, Placeholder(f.Name));
                    else if (typeof(Component).IsAssignableFrom(f.FieldType))
                    {
                        var go = Placeholder(f.Name);
                        f.SetValue(m, go.components.Find(f.FieldType.IsInstanceOfType) ?? go.AddComponent(f.FieldType));
                    }
                }
        }

        static GameObject Placeholder(string name)
        {
            var go = Find(name);
            if (go != null) return go;
            go = new GameObject(name) { placeholder = true };
            go.SetActive(false);
            return go;
        }

        static void Kill(Object o)
        {
            o.destroyed = true;
            // Destroying a lone component only marks it destroyed, so its OnDestroy never runs;
            // Unity calls OnDestroy on a destroyed script that had been active.
            if (!(o is GameObject go)) return;
            foreach (var c in go.components)
            {
                if (c is MonoBehaviour m && m.awoken) Call(m, Method(m, "OnDestroy"));
                c.destroyed = true;
            }
            objects.Remove(go);
            scripts.RemoveAll(m => m.gameObject == go);
            routines.RemoveAll(r => r.owner.gameObject == go);
        }

        static MethodInfo Method(MonoBehaviour m, string name)
        {
            for (var t = m.GetType(); t != null; t = t.BaseType)
                foreach (var method in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (method.Name == name) return method;
            return null;
        }

        static void Call(MonoBehaviour m, string name) { Call(m, Method(m, name)); }

        static void Call(MonoBehaviour m, MethodInfo method, params object[] args)
        {
            if (method == null) return;
            try { method.Invoke(m, method.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { Fail(e.InnerException); }
        }

        /// <summary>Prints the exception and where it was thrown; the game goes on.</summary>
        public static void Fail(Exception e)
        {
            string at = "";
            foreach (var frame in new StackTrace(e, true).GetFrames())
                if (frame.GetFileName() != null)
                {
                    at = " at " + Path.GetFileName(frame.GetFileName()) + ":" + frame.GetFileLineNumber();
                    break;
                }
            Print("exception " + e.GetType().Name + ": " + e.Message + at);
        }
    }
}
