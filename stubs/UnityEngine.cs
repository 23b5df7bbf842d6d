// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): only the
// types and members that src/ calls, plus the host side (Engine) that runs frames, builds scenes and
// delivers contacts, taps and calls by name. No rendering, sound, animation clips or physics shapes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 right { get { return new Vector2(1, 0); } }
        public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
    }

    public struct Quaternion
    {
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color red { get { return new Color(1, 0, 0, 1); } }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "RGBA({0}, {1}, {2}, {3})", r, g, b, a); }
    }

    public static class Mathf
    {
        public static float Abs(float f) { return Math.Abs(f); }
    }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();
        public static int Range(int min, int max) { return min >= max ? min : rng.Next(min, max); }
        public static float Range(float a, float b) { return a + (b - a) * (float)rng.NextDouble(); }
    }

    public static class Time
    {
        public static float deltaTime, time, timeScale = 1;
    }

    public static class Application
    {
        public static void Quit() { Engine.Quitted = true; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs;
        static string FilePath { get { return Environment.GetEnvironmentVariable("GAME_PREFS") ?? "prefs.txt"; } }
        static Dictionary<string, object> Prefs
        {
            get
            {
                if (prefs != null) return prefs;
                prefs = new Dictionary<string, object>();
                if (File.Exists(FilePath))
                    foreach (string[] p in File.ReadAllLines(FilePath).Select(l => l.Split('\t')).Where(p => p.Length == 3))
                        prefs[p[0]] = p[1] == "i" ? int.Parse(p[2], CultureInfo.InvariantCulture) : (object)p[2];
                return prefs;
            }
        }
        internal static void Reload() { prefs = null; }
        /// <summary>
        /// Every changed value is written to the file at once, unlike Unity, which writes
        /// PlayerPrefs to disk on Save or when the application quits. An unchanged value writes
        /// nothing.
        /// </summary>
        static void Set(string key, object value)
        {
            if (Prefs.TryGetValue(key, out object old) && old.Equals(value)) return;
            Prefs[key] = value;
            Save();
        }
        static void Save()
        {
            File.WriteAllLines(FilePath, Prefs.Select(p => p.Key + (p.Value is int ? "\ti\t" : "\ts\t") + p.Value));
        }
        public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
        public static int GetInt(string key, int defaultValue) { return Prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static string GetString(string key, string defaultValue) { return Prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue ?? ""; }
        public static void SetString(string key, string value) { Set(key, value); }
        public static void DeleteAll() { Prefs.Clear(); Save(); }
    }

    public static class Input
    {
        internal static bool down, tapped;
        public static Vector3 mousePosition;
        /// <summary>
        /// Only button 0 can be down, and only during the frame after Engine.Tap. Other buttons are
        /// always false here, unlike Unity.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
    }

    public class Object
    {
        public string name;
        internal bool destroyed;
        internal virtual bool Gone { get { return destroyed; } }

        public static bool operator ==(Object a, Object b)
        {
            bool aGone = a is null || a.Gone, bGone = b is null || b.Gone;
            return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static void Destroy(Object obj, float t = 0) { if (!(obj is null)) Engine.destroys.Add(Tuple.Create(obj, Time.time + t)); }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = position;
            copy.transform.localScale = original.transform.localScale;
            copy.transform.eulerAngles = original.transform.eulerAngles;
            List<Component> copies = original.components.Skip(1).Select(c => c.Copy(copy)).ToList();
            copy.components.AddRange(copies);
            // References to the original's own object and components point at the copy's.
            foreach (Component c in copies)
                for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object v = f.GetValue(c);
                        if (ReferenceEquals(v, original)) f.SetValue(c, copy);
                        else if (v is Component o && ReferenceEquals(o.gameObject, original))
                            f.SetValue(c, copy.components[original.components.IndexOf(o)]);
                    }
            Engine.Wake(copy);
            return copy;
        }
        public override bool Equals(object other) { return base.Equals(other); }
        public override int GetHashCode() { return base.GetHashCode(); }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool active = true;
        internal readonly List<Component> components = new List<Component>();
        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            Engine.Objects.Add(this);
        }
        public bool activeSelf { get { return active; } }
        public Transform transform { get { return (Transform)components[0]; } }
        public void SetActive(bool value)
        {
            active = value;
            if (!value) Engine.coroutines.RemoveAll(c => ReferenceEquals(c.Item1.gameObject, this));
        }
        public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            return c;
        }
        public static GameObject FindGameObjectWithTag(string tag) { return Engine.Objects.FirstOrDefault(o => o.active && o.tag == tag); }
        /// <summary>Calls the method by name on every script of this object; false when none has it.</summary>
        public bool SendMessage(string methodName, object value = null)
        {
            bool found = false;
            foreach (MonoBehaviour s in components.OfType<MonoBehaviour>().ToList())
            {
                MethodInfo m = Engine.Method(s.GetType(), methodName);
                if (m == null) continue;
                ParameterInfo[] ps = m.GetParameters();
                m.Invoke(s, ps.Length == 0 ? null : new[] { Convert.ChangeType(value, ps[0].ParameterType, CultureInfo.InvariantCulture) });
                found = true;
            }
            return found;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        internal override bool Gone { get { return destroyed || gameObject.destroyed; } }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
        internal virtual Component Copy(GameObject to)
        {
            // MemberwiseClone leaves arrays and lists shared between the original and the copy,
            // and only Animator makes its own. Unity instead gives the copy its own copies of
            // serialized fields.
            Component c = (Component)MemberwiseClone();
            c.gameObject = to;
            return c;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;
        /// <summary>Moves in local space: the y rotation turns the direction of travel.</summary>
        public void Translate(Vector3 v)
        {
            // Only the y rotation turns the movement here. Unity's Translate uses the full
            // rotation.
            double a = eulerAngles.y * Math.PI / 180;
            float cos = (float)Math.Cos(a), sin = (float)Math.Sin(a);
            position += new Vector3(v.x * cos + v.z * sin, v.y, v.z * cos - v.x * sin);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;
        internal override Component Copy(GameObject to)
        {
            MonoBehaviour c = (MonoBehaviour)base.Copy(to);
            c.awoken = c.started = false;
            return c;
        }
        public void Invoke(string methodName, float time) { Engine.invokes.Add(Tuple.Create(this, methodName, Time.time + time)); }
        public void CancelInvoke(string methodName) { Engine.invokes.RemoveAll(i => ReferenceEquals(i.Item1, this) && i.Item2 == methodName); }
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // The first step runs at once, but this returns null, unlike Unity, which returns a
            // Coroutine handle.
            Engine.Step(Tuple.Create(this, routine, 0f));
            return null;
        }
    }

    public class Coroutine { }
    public class Collider2D : Component { }
    public class AudioClip { }

    public class AudioSource : Component
    {
        /// <summary>
        /// The body is empty, so no sound plays, unlike Unity, which plays the clip.
        /// </summary>
        public void PlayOneShot(AudioClip clip) { }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Animator : Component
    {
        public List<string> triggers = new List<string>();
        public Dictionary<string, float> floats = new Dictionary<string, float>();
        /// <summary>
        /// Triggers only pile up in a list until Rebind. In Unity the state machine consumes a
        /// trigger once it is used.
        /// </summary>
        public void SetTrigger(string name) { triggers.Add(name); }
        public void SetFloat(string name, float value) { floats[name] = value; }
        public void Rebind() { triggers.Clear(); floats.Clear(); }
        internal override Component Copy(GameObject to)
        {
            Animator c = (Animator)base.Copy(to);
            c.triggers = new List<string>();
            c.floats = new Dictionary<string, float>();
            return c;
        }
    }

    /// <summary>An orthographic camera over a fixed screen of 800 by 480 pixels, 10 units high.</summary>
    public class Camera : Component
    {
        /// <summary>
        /// The screen size is fixed here, while in Unity it follows the real display.
        /// </summary>
        public const float Width = 800, Height = 480, Size = 5;
        public static Camera main
        {
            get
            {
                GameObject o = Engine.Objects.FirstOrDefault(g => g.active && g.tag == "MainCamera" && g.GetComponent<Camera>() != null);
                return o == null ? null : o.GetComponent<Camera>();
            }
        }
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x / Width - 0.5f) * 2 * Size * Width / Height, c.y + (p.y / Height - 0.5f) * 2 * Size, c.z);
        }
    }

    /// <summary>Host side: plays Unity's part for the start and the tests.</summary>
    public static class Engine
    {
        public const float FrameTime = 0.02f;
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static bool Quitted;
        internal static readonly List<Tuple<MonoBehaviour, string, float>> invokes = new List<Tuple<MonoBehaviour, string, float>>();
        internal static readonly List<Tuple<MonoBehaviour, IEnumerator, float>> coroutines = new List<Tuple<MonoBehaviour, IEnumerator, float>>();
        internal static readonly List<Tuple<Object, float>> destroys = new List<Tuple<Object, float>>();
        static readonly Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo>();

        internal static MethodInfo Method(Type type, string name)
        {
            var key = Tuple.Create(type, name);
            if (!methods.TryGetValue(key, out MethodInfo m))
                methods[key] = m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return m;
        }

        static void Send(MonoBehaviour s, string message, params object[] args)
        {
            MethodInfo m = Method(s.GetType(), message);
            if (m != null)
            {
                try { m.Invoke(s, args); }
                catch (TargetInvocationException e) { Console.WriteLine(s.GetType().Name + "." + message + ": " + e.InnerException.Message); }
            }
        }

        /// <summary>OnDestroy for those of the destroyed components that are awoken scripts.</summary>
        static void SendOnDestroy(IEnumerable<Component> components)
        {
            foreach (MonoBehaviour s in components.OfType<MonoBehaviour>().Where(s => s.awoken).ToList()) Send(s, "OnDestroy");
        }

        static IEnumerable<MonoBehaviour> Scripts(bool started)
        {
            return Objects.Where(o => o.active && !o.destroyed).SelectMany(o => o.components.OfType<MonoBehaviour>())
                .Where(s => !s.destroyed && s.started == started).ToList();
        }

        internal static void Wake(GameObject o)
        {
            foreach (MonoBehaviour s in o.components.OfType<MonoBehaviour>().ToList())
                if (o.active && !s.awoken) { s.awoken = true; Send(s, "Awake"); }
        }

        internal static void Step(Tuple<MonoBehaviour, IEnumerator, float> c)
        {
            coroutines.Remove(c);
            if (!c.Item2.MoveNext()) return;
            WaitForSeconds w = c.Item2.Current as WaitForSeconds;
            coroutines.Add(Tuple.Create(c.Item1, c.Item2, Time.time + (w == null ? 0 : w.seconds)));
        }

        /// <summary>Starts the game afresh: saved settings read again, the first scene built, time at 0.</summary>
        public static void Boot()
        {
            Clear();
            PlayerPrefs.Reload();
            GoogleMobileAds.Api.RewardBasedVideoAd.Restart();
            Quitted = false;
            Time.time = 0;
            Time.timeScale = 1;
            SceneManagement.SceneManager.Build(0);
        }

        static void Clear()
        {
            foreach (GameObject o in Objects) { o.destroyed = true; SendOnDestroy(o.components); }
            Objects.Clear();
            invokes.Clear();
            coroutines.Clear();
            destroys.Clear();
        }

        public static void Frame()
        {
            Input.down = Input.tapped;
            Input.tapped = false;
            // Every frame lasts a fixed 0.02 seconds scaled by timeScale, unlike Unity's measured
            // deltaTime.
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (GameObject o in Objects.ToList()) Wake(o);
            foreach (MonoBehaviour s in Scripts(false)) { s.started = true; Send(s, "Start"); }
            if (Time.timeScale > 0)
            {
                // FixedUpdate runs exactly once per frame, before Update, whereas Unity's fixed
                // timestep can run it zero or several times in a frame.
                foreach (MonoBehaviour s in Scripts(true)) Send(s, "FixedUpdate");
                // Velocity moves the position directly, with no gravity, drag or collisions,
                // unlike a Unity Rigidbody2D.
                foreach (Rigidbody2D r in Objects.Where(o => o.active).SelectMany(o => o.components.OfType<Rigidbody2D>()))
                    r.transform.position += new Vector3(r.velocity.x * Time.deltaTime, r.velocity.y * Time.deltaTime, 0);
            }
            foreach (MonoBehaviour s in Scripts(true)) Send(s, "Update");
            foreach (var i in invokes.Where(i => i.Item3 <= Time.time).ToList())
            {
                if (invokes.Remove(i) && i.Item1 != null) Send(i.Item1, i.Item2);
            }
            foreach (var c in coroutines.Where(c => c.Item3 <= Time.time).ToList())
                if (coroutines.Contains(c) && c.Item1 != null) Step(c);
            foreach (var d in destroys.Where(d => d.Item2 <= Time.time).ToList())
            {
                destroys.Remove(d);
                d.Item1.destroyed = true;
                if (d.Item1 is GameObject g) { SendOnDestroy(g.components); Objects.Remove(g); coroutines.RemoveAll(c => ReferenceEquals(c.Item1.gameObject, g)); }
                else if (d.Item1 is Component k) { SendOnDestroy(new[] { k }); k.gameObject.components.Remove(k); }
            }
            if (SceneManagement.SceneManager.pending >= 0)
            {
                Clear();
                SceneManagement.SceneManager.Build(SceneManagement.SceneManager.pending);
            }
        }

        /// <summary>The first active object of that name, or null.</summary>
        public static GameObject Find(string name) { return Objects.FirstOrDefault(o => o.active && o.name == name); }

        /// <summary>The two colliders meet: each object's scripts get OnTriggerEnter2D with the other's collider.</summary>
        public static void Touch(GameObject a, GameObject b)
        {
            Collider2D ca = a.GetComponent<Collider2D>(), cb = b.GetComponent<Collider2D>();
            foreach (MonoBehaviour s in a.components.OfType<MonoBehaviour>().ToList()) Send(s, "OnTriggerEnter2D", cb);
            foreach (MonoBehaviour s in b.components.OfType<MonoBehaviour>().ToList()) Send(s, "OnTriggerEnter2D", ca);
        }

        /// <summary>A tap at a screen point: the mouse button is down during the next frame.</summary>
        public static void Tap(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.tapped = true;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Image : Component
    {
        float fill = 1;
        public float fillAmount { get { return fill; } set { fill = Math.Clamp(value, 0, 1); } }
    }

    public class Slider : Component
    {
        float v;
        public float minValue, maxValue = 1;
        public float value { get { return v; } set { v = Math.Clamp(value, minValue, maxValue); } }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
        public string name;
    }

    public static class SceneManager
    {
        static readonly List<Tuple<string, Action>> scenes = new List<Tuple<string, Action>>();
        static int active;
        internal static int pending = -1;

        /// <summary>Host side: adds a scene to the build, in build order, with the code that builds it.</summary>
        public static void Register(string name, Action build) { scenes.Add(Tuple.Create(name, build)); }

        internal static void Build(int index)
        {
            pending = -1;
            active = index;
            scenes[index].Item2();
        }

        public static Scene GetActiveScene() { return new Scene { buildIndex = active, name = scenes[active].Item1 }; }
        public static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex >= 0 && sceneBuildIndex < scenes.Count) pending = sceneBuildIndex;
            else Console.WriteLine("scene " + sceneBuildIndex + " is not in the build");
        }
        public static void LoadScene(string sceneName)
        {
            int i = scenes.FindIndex(s => s.Item1 == sceneName);
            if (i >= 0) pending = i;
            else Console.WriteLine("scene " + sceneName + " is not in the build");
        }
    }
}
