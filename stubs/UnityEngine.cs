// Stand-in for the Unity engine's core classes (UnityEngine): only the members the game calls.
// Objects live in one in-memory scene that UnityPlayer builds; Debug.Log writes to standard output.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        internal static List<GameObject> all = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
            transform = (Transform)AddComponent(typeof(Transform));
        }

        /// <summary>
        /// Only sets the flag; Unity also calls OnEnable or OnDisable on the object's scripts, and
        /// nothing here does.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            c.name = name;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

        public static GameObject Find(string name) { return all.FirstOrDefault(g => g.name == name && g.activeSelf); }

        /// <summary>
        /// Finds inactive objects too and gives null for any unmatched tag, while Unity returns
        /// only active objects and throws for a tag that is not defined.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) { return all.FirstOrDefault(g => g.tag == tag); }

        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in components.ToList())
            {
                MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (m != null)
                {
                    m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
                    // Stops at the first component with a public or non-public instance method of
                    // that name; Unity calls the method on every script of the object that has it,
                    // and logs an error when no script does.
                    return;
                }
            }
            Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour { }

    public class Transform : Component
    {
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    /// <summary>Saved values, kept in memory for the process.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values = new Dictionary<string, object>();
        public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        /// <summary>
        /// Does nothing here; in Unity it writes the values to disk.
        /// </summary>
        public static void Save() { }
        public static void DeleteAll() { values.Clear(); }
    }

    public enum RuntimePlatform { Android, OSXPlayer, IPhonePlayer }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static string identifier = "com.example.game";
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime;
    }

    public static class Input
    {
        internal static bool tapped;
        public static Vector3 mousePosition;
        public static bool GetMouseButtonDown(int button) { return button == 0 && tapped; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public void Play() { Debug.Log("AudioSource " + name + " plays " + clip.name); }
        public void Stop() { Debug.Log("AudioSource " + name + " stops"); }
        public void PlayOneShot(AudioClip sound) { Debug.Log("AudioSource " + name + " plays " + sound.name); }
    }

    /// <summary>The platform's leaderboard and achievements service: scores are kept in memory.</summary>
    public static class Social
    {
        static Dictionary<string, long> best = new Dictionary<string, long>();
        public static void ShowAchievementsUI() { Debug.Log("Social: achievements shown"); }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            best[board] = Math.Max(score, best.GetValueOrDefault(board));
            callback(true);
        }

        public static void LoadScores(string board, Action<long[]> callback)
        {
            callback(best.TryGetValue(board, out long s) ? new[] { s } : new long[0]);
        }
    }

    /// <summary>Stand-in for Unity's bridge to Java classes: statics are kept per class name, and
    /// CallStatic calls the static method of the C# stand-in class of the same full name.</summary>
    public class AndroidJavaClass : IDisposable
    {
        static Dictionary<string, Dictionary<string, object>> statics = new Dictionary<string, Dictionary<string, object>>();
        readonly string className;

        public AndroidJavaClass(string className)
        {
            this.className = className;
            if (!statics.ContainsKey(className)) statics[className] = new Dictionary<string, object>();
        }

        public void SetStatic<T>(string fieldName, T value) { statics[className][fieldName] = value; }

        public T GetStatic<T>(string fieldName) { return statics[className].TryGetValue(fieldName, out object v) ? (T)v : default(T); }

        public void CallStatic(string methodName, params object[] args)
        {
            Type type = typeof(AndroidJavaClass).Assembly.GetType(className);
            MethodInfo m = type?.GetMethod(methodName, BindingFlags.Public | BindingFlags.Static);
            if (m == null) throw new MissingMethodException(className, methodName);
            m.Invoke(null, args);
        }

        public void Dispose() { }
    }
}
