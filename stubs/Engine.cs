// Stand-in for the Unity engine (not Unity): the scene, the frame loop, components and coroutines. It holds
// only what the scripts in src/ call, plus what a host needs to drive it: Engine.Step, Engine.Reset and
// the console lines that report what the player would see or hear.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>The host's side of the engine.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        internal static string sceneName = "", sceneToLoad;
        internal static int frame;

        /// <summary>Starts afresh: an empty scene, no saved data, no input, time at 0.</summary>
        public static void Reset()
        {
            foreach (var go in scene.ToArray()) Remove(go);
            destroyed.Clear();
            sceneName = "";
            sceneToLoad = null;
            Time.time = 0;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            PlayerPrefs.DeleteAll();
            GUI.drawn.Clear();
            GUI.click = null;
            Physics.touching.Clear();
            ControlFreak2.CF2Input.Reset();
        }

        /// <summary>One frame, in Unity's order, lasting the given seconds of real time.</summary>
        public static void Step(float seconds = 0.02f)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            // Awake runs at the start of the next Step, unlike Unity, which calls it inside
            // AddComponent when the object is active.
            foreach (var b in Live())
                if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
            foreach (var b in Live())
                if (b.enabled && !b.started) { b.started = true; Send(b, "Start"); }
            Physics.SendTriggers();
            foreach (var b in Live())
                if (b.enabled) Send(b, "Update");
            foreach (var b in Live())
                b.RunCoroutines();
            GUI.drawn.Clear();
            // OnGUI runs once per frame here, unlike Unity, which calls it once for each GUI event
            // in a frame, such as layout and repaint.
            foreach (var b in Live())
                if (b.enabled) Send(b, "OnGUI");
            GUI.click = null;
            foreach (var go in destroyed) Remove(go);
            destroyed.Clear();
            if (sceneToLoad != null)
            {
                foreach (var go in scene.ToArray()) Remove(go);
                sceneName = sceneToLoad;
                sceneToLoad = null;
                Report("Loaded scene " + sceneName);
            }
        }

        internal static void Report(string line) => Console.WriteLine(line);

        static List<MonoBehaviour> Live() =>
            scene.Where(go => go.activeSelf).SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();

        static void Remove(GameObject go)
        {
            go.destroyed = true;
            go.components.ForEach(c => c.destroyed = true);
            scene.Remove(go);
        }

        /// <summary>Calls a message such as Update by name, public or private, where the script has it.</summary>
        internal static object Send(MonoBehaviour b, string message, params object[] args)
        {
            var method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // An exception thrown by the message leaves Step at once, unlike Unity, which logs it
            // and goes on with the other scripts.
            return method?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>The object leaves the scene at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            // Destroying anything but a GameObject does nothing here, unlike Unity, where a
            // destroyed component is removed from its object.
            if (obj is GameObject go) Engine.destroyed.Add(go);
        }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) =>
            a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.scene.Where(go => go.activeSelf && go.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        readonly List<Routine> routines = new List<Routine>();

        class Routine
        {
            public IEnumerator body;
            public float resumeAt;
            public int lastFrame;
        }

        /// <summary>Runs the routine to its first yield at once; the frame loop resumes it.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            var r = new Routine { body = routine };
            routines.Add(r);
            Advance(r);
        }

        public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Engine.Send(this, methodName));

        internal void RunCoroutines()
        {
            foreach (var r in routines.ToArray())
                if (r.lastFrame != Engine.frame && Time.time >= r.resumeAt) Advance(r);
        }

        void Advance(Routine r)
        {
            r.lastFrame = Engine.frame;
            if (!r.body.MoveNext()) { routines.Remove(r); return; }
            r.resumeAt = Time.time + (r.body.Current is WaitForSeconds wait ? wait.seconds : 0);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Quaternion localRotation { get => rotation; set => rotation = value; }
        public Vector3 forward => rotation * new Vector3(0, 0, 1);
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public static class Application
    {
        public static void Quit() => Engine.Report("Quit");
        public static void ExternalEval(string script) => Engine.Report("Page runs " + script);
        public static void LoadLevel(string name) => SceneManager.LoadScene(name);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for the process, unlike Unity, which stores them persistently
        /// so they outlast the run.
        /// </summary>
        static readonly Dictionary<string, object> saved = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) => saved.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static void SetInt(string key, int value) => saved[key] = value;
        public static float GetFloat(string key, float defaultValue = 0) => saved.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static void SetFloat(string key, float value) => saved[key] = value;
        public static bool HasKey(string key) => saved.ContainsKey(key);
        public static void DeleteAll() => saved.Clear();
    }

    public enum KeyCode
    {
        Tab = 9,
        Escape = 27,
        P = 112,
    }

    [AttributeUsage(AttributeTargets.All)]
    public class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        /// <summary>
        /// The required type is ignored and nothing is added, unlike Unity, which adds the required
        /// component along with the script.
        /// </summary>
        public RequireComponent(Type requiredComponent) { }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        /// <summary>The open scene's objects go at the end of the frame and the named scene opens, empty.</summary>
        public static void LoadScene(string sceneName) => Engine.sceneToLoad = sceneName;
        public static Scene GetActiveScene() => new Scene { name = Engine.sceneName };
    }
}
