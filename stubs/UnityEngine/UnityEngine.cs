// Stand-in for the part of the Unity engine that the game's scripts call. Unity is the host and is
// not rebuilt: this keeps the scene's objects in memory and lets a program play Unity's part
// through Engine (frames, keys, triggers, scene loads).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;

        private bool active = true;

        private List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            this.AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf
        {
            get { return this.active; }
        }

        public Transform transform
        {
            get { return this.GetComponent<Transform>(); }
        }

        public void SetActive(bool value)
        {
            // Unity also calls OnEnable or OnDisable on the object's behaviours when it becomes
            // active or inactive; this stub only sets the flag.
            this.active = value;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)this.AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            this.components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)this.GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return this.components.FirstOrDefault(type.IsInstanceOfType);
        }

        public Component[] GetComponents()
        {
            return this.components.ToArray();
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return this.gameObject.transform; }
        }

        public T GetComponent<T>() where T : Component
        {
            return this.gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;

        public Vector3 localEulerAngles;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(Tuple.Create(this, methodName, Time.time + time));
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Animator : Behaviour
    {
    }

    public class Animation : Behaviour
    {
        public string playing;

        public void CrossFade(string animation)
        {
            this.playing = animation;
        }
    }

    public class Collider : Component
    {
    }

    /// <summary>
    /// The host's side of the engine: runs frames, presses keys, hands triggers to the scripts and
    /// clears the scene before another one is built.
    /// </summary>
    public static class Engine
    {
        public static List<GameObject> objects = new List<GameObject>();

        internal static List<Tuple<MonoBehaviour, string, float>> invokes = new List<Tuple<MonoBehaviour, string, float>>();

        internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();

        /// <summary>
        /// Calls Start once and then Update on each enabled behaviour of an active object, then the
        /// Invoke'd methods that are due; the keys pressed for this frame are released after it.
        /// </summary>
        public static void RunFrame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            MonoBehaviour[] behaviours = objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents()).OfType<MonoBehaviour>().Where(b => b.enabled).ToArray();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                Send(behaviour, "Update");
            }
            foreach (var due in invokes.Where(i => i.Item3 <= Time.time).ToArray())
            {
                invokes.Remove(due);
                Send(due.Item1, due.Item2);
            }
            keys.Clear();
        }

        public static void PressKey(KeyCode key)
        {
            keys.Add(key);
        }

        public static void Trigger(GameObject target, Collider other)
        {
            foreach (MonoBehaviour behaviour in target.GetComponents().OfType<MonoBehaviour>())
            {
                Send(behaviour, "OnTriggerEnter", other);
            }
        }

        public static void ClearScene()
        {
            objects.Clear();
            invokes.Clear();
            keys.Clear();
        }

        /// <summary>
        /// Calls a message by name, private or public, as Unity does; a script without it is passed over.
        /// </summary>
        private static void Send(MonoBehaviour behaviour, string message, params object[] args)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                method.Invoke(behaviour, args);
            }
        }
    }

    public static class PlayerPrefs
    {
        private static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            int value;
            return ints.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        /// <summary>
        /// Does nothing in this stub: values live only in memory for the run, whereas Unity writes
        /// them to persistent storage.
        /// </summary>
        public static void Save()
        {
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    /// <summary>
    /// LoadLevel records the scene asked for; the host loads it after the frame and sets
    /// loadedLevel and loadedLevelName to the scene it holds.
    /// </summary>
    public static class Application
    {
        public static int loadedLevel;

        public static string loadedLevelName;

        public static bool isLoadingLevel;

        public static bool hasQuit;

        public static void LoadLevel(int index)
        {
            Ask(index, null);
        }

        public static void LoadLevel(string name)
        {
            Ask(-1, name);
        }

        /// <summary>
        /// Unlike Unity, where loadedLevel and loadedLevelName go on naming the current scene until
        /// the new one has loaded, this stub sets them to the request at once.
        /// </summary>
        private static void Ask(int index, string name)
        {
            loadedLevel = index;
            loadedLevelName = name;
            isLoadingLevel = true;
            Debug.Log("Application.LoadLevel: " + (name ?? index.ToString()));
        }

        /// <summary>
        /// Only logs the address in this stub; Unity opens it.
        /// </summary>
        public static void OpenURL(string url)
        {
            Debug.Log("Application.OpenURL: " + url);
        }

        /// <summary>
        /// In a Unity player Quit ends the application; here it only sets hasQuit and logs, and the
        /// host decides when to stop.
        /// </summary>
        public static void Quit()
        {
            hasQuit = true;
            Debug.Log("Application.Quit");
        }
    }

    public static class Time
    {
        public static float time;

        public static float deltaTime;

        public static float timeScale = 1f;
    }

    public enum KeyCode
    {
        Escape,
        J
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.keys.Contains(key);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(Convert.ToString(message, CultureInfo.InvariantCulture));
        }
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public struct Vector3
    {
        public float x;

        public float y;

        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", this.x, this.y, this.z);
        }
    }

    public static class Mathf
    {
        public static float PingPong(float t, float length)
        {
            float repeat = t - (float)Math.Floor(t / (length * 2f)) * length * 2f;
            return length - Math.Abs(repeat - length);
        }
    }

    public struct Rect
    {
    }

    public class GUIStyle
    {
    }

    public class Sprite
    {
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    /// <summary>
    /// The value always stays within minValue..maxValue, also when a bound moves past it.
    /// </summary>
    public class Slider : Behaviour
    {
        private float min;

        private float max = 1f;

        private float current;

        public float minValue
        {
            get { return this.min; }
            set { this.min = value; this.value = this.current; }
        }

        public float maxValue
        {
            get { return this.max; }
            set { this.max = value; this.value = this.current; }
        }

        public float value
        {
            get { return this.current; }
            set { this.current = Math.Max(this.min, Math.Min(this.max, value)); }
        }
    }
}
