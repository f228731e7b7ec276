// Stand-in for the Unity engine: the objects, components and frame loop that the game's scripts
// use, written from their calls so that they build and run without Unity. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        internal virtual bool alive => !destroyed;

        /// <summary>
        /// Here only the bool conversion treats a destroyed object as gone. Unity overloads == as
        /// well, but here obj == null stays false after Destroy.
        /// </summary>
        public static implicit operator bool(Object obj)
        {
            return obj is not null && obj.alive;
        }

        /// <summary>
        /// Unlike Unity, the copy gets only the root's components, shallowly cloned, and none of
        /// the children.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.tag = original.tag;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = original.transform.localScale;
            foreach (Component component in original.components.Skip(1))
            {
                copy.Add(component.CopyFor(copy));
            }
            return copy;
        }

        /// <summary>
        /// The object and its children leave the scene at the end of the frame.
        /// </summary>
        public static void Destroy(GameObject obj)
        {
            Engine.toDestroy.Add(obj);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;
        private bool active = true;

        /// <summary>
        /// A new object joins the scene; a template (prefab) stays out of it until instantiated.
        /// </summary>
        public GameObject(string name, bool prefab = false)
        {
            this.name = name;
            inScene = !prefab;
            if (inScene)
            {
                Engine.objects.Add(this);
            }
            AddComponent<Transform>();
        }

        public GameObject gameObject => this;

        public Transform transform => (Transform)components[0];

        public bool activeInHierarchy =>
            inScene && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Here this only sets the flag, while Unity also calls OnEnable or OnDisable on the
        /// scripts.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
        }

        public bool CompareTag(string value)
        {
            return tag == value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Unity calls Awake and OnEnable as soon as a script is added. Here Awake is never called,
        /// and Start comes only from Engine.Frame.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            Add(component);
            return component;
        }

        internal void Add(Component component)
        {
            components.Add(component);
            if (inScene && component is MonoBehaviour script)
            {
                Engine.scripts.Add(script);
            }
        }

        /// <summary>
        /// Calls the method, public or not, on each script of this object.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
            {
                script.Call(methodName, value);
            }
        }

        internal bool IsUnder(GameObject ancestor)
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                if (t.gameObject == ancestor)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sees only active objects; a name with '/' is a path from a root object.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.activeInHierarchy && ("/" + Engine.Path(o)).EndsWith("/" + name));
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        internal override bool alive => gameObject;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component CopyFor(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            if (repeatRate <= 0)
            {
                throw new ArgumentException("InvokeRepeating: the repeat rate must be above 0");
            }
            Engine.repeats.Add(new Engine.Repeat { script = this, method = methodName, next = Time.time + time, rate = repeatRate });
        }

        internal void Call(string methodName, object value = null)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
            {
                return;
            }
            try
            {
                method.Invoke(this, method.GetParameters().Length == 0 ? null
                    : new[] { Convert.ChangeType(value, method.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + GetType().Name + "." + methodName + ")");
            }
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation;
        public Transform parent;

        public Vector3 right
        {
            get
            {
                float angle = rotation.eulerAngles.z * MathF.PI / 180;
                return new Vector3(MathF.Cos(angle), MathF.Sin(angle), 0);
            }
            set
            {
                rotation = Quaternion.Euler(0, 0, MathF.Atan2(value.y, value.x) * 180 / MathF.PI);
            }
        }

        /// <summary>
        /// Unlike Unity, x and y are ignored; only the turn about z changes.
        /// </summary>
        public void Rotate(float x, float y, float z)
        {
            rotation = Quaternion.Euler(0, 0, rotation.eulerAngles.z + z);
        }

        /// <summary>
        /// Moves along the object's own axes.
        /// </summary>
        public void Translate(float x, float y, float z)
        {
            Vector3 r = right;
            position = position + r * x + new Vector3(-r.y, r.x, 0) * y + new Vector3(0, 0, z);
        }
    }

    /// <summary>
    /// The game is 2D, so a rotation is one turn about z, in degrees.
    /// </summary>
    public struct Quaternion
    {
        private float z;

        public Vector3 eulerAngles => new Vector3(0, 0, z);

        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion { z = (z % 360 + 360) % 360 };
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 toTarget = target - current;
            float distance = toTarget.magnitude;
            return distance <= maxDistanceDelta ? target : current + toTarget * (maxDistanceDelta / distance);
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return a + (b - a) * Math.Clamp(t, 0, 1);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
        }
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    /// <summary>
    /// The host sets what is held for each frame.
    /// </summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool mouseHeld;
        public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();

        public static bool anyKey => mouseHeld || keysHeld.Count > 0;

        public static bool GetKey(KeyCode key)
        {
            return keysHeld.Contains(key);
        }
    }

    /// <summary>
    /// The screen is 800 x 600 pixels; its centre falls on the camera and 100 pixels make a unit.
    /// </summary>
    public class Camera : Behaviour
    {
        public static Camera main => Engine.objects.Where(o => o.activeInHierarchy && o.CompareTag("MainCamera"))
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return transform.position + new Vector3((position.x - 400) / 100, (position.y - 300) / 100, position.z);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    public static class Application
    {
        public static event Action quitting;

        /// <summary>
        /// Here Quit only raises quitting and ends nothing itself; Program's loop stops on that
        /// event.
        /// </summary>
        public static void Quit()
        {
            quitting?.Invoke();
        }
    }

    /// <summary>
    /// Kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static bool HasKey(string key) => values.ContainsKey(key);

        public static int GetInt(string key) => values.GetValueOrDefault(key);

        public static void SetInt(string key, int value) => values[key] = value;

        public static void DeleteAll() => values.Clear();
    }

    public class Collision2D
    {
        public GameObject gameObject { get; }

        public Collision2D(GameObject other)
        {
            gameObject = other;
        }
    }

    /// <summary>
    /// Host side: the example and the tests run the game frame by frame through this.
    /// </summary>
    public static class Engine
    {
        public const float FrameTime = 1f / 60;

        internal class Repeat
        {
            public MonoBehaviour script;
            public string method;
            public float next, rate;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        internal static readonly List<GameObject> toDestroy = new List<GameObject>();
        internal static readonly List<Repeat> repeats = new List<Repeat>();

        public static IEnumerable<GameObject> sceneObjects => objects;

        public static string Path(GameObject obj)
        {
            Transform parent = obj.transform.parent;
            return parent == null ? obj.name : Path(parent.gameObject) + "/" + obj.name;
        }

        /// <summary>
        /// One frame: a scene load asked for earlier, Start, the host's events, Update, the
        /// repeating calls that are due, then the destroys.
        /// </summary>
        public static void Frame(Action events = null)
        {
            // Every frame here lasts exactly 1/60 s, unlike Unity's measured deltaTime.
            Time.deltaTime = FrameTime;
            Time.time += FrameTime;
            SceneManagement.SceneManager.LoadRequested();
            for (int i = 0; i < scripts.Count; i++)
            {
                MonoBehaviour script = scripts[i];
                if (!script.started && Runs(script))
                {
                    script.started = true;
                    script.Call("Start");
                }
            }
            try
            {
                events?.Invoke();
            }
            catch (Exception e)
            {
                Debug.LogError(e.Message);
            }
            foreach (MonoBehaviour script in scripts.ToList())
            {
                if (script.started && Runs(script))
                {
                    script.Call("Update");
                }
            }
            foreach (Repeat repeat in repeats.ToList())
            {
                if (Time.time >= repeat.next)
                {
                    repeat.next += repeat.rate;
                    repeat.script.Call(repeat.method);
                }
            }
            foreach (GameObject obj in objects.Where(o => toDestroy.Any(o.IsUnder)).ToList())
            {
                Remove(obj);
            }
            toDestroy.Clear();
        }

        private static bool Runs(MonoBehaviour script)
        {
            return script.enabled && script.gameObject.activeInHierarchy;
        }

        private static void Remove(GameObject obj)
        {
            obj.destroyed = true;
            obj.inScene = false;
            objects.Remove(obj);
            scripts.RemoveAll(s => s.gameObject == obj);
            repeats.RemoveAll(r => r.script.gameObject == obj);
        }

        internal static void Clear()
        {
            foreach (GameObject obj in objects.ToList())
            {
                Remove(obj);
            }
            toDestroy.Clear();
        }
    }
}
