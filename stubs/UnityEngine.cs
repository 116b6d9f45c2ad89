// Stand-in for the Unity engine (namespace UnityEngine): only the members that src/ uses, plain,
// doing for real what the scripts depend on (scene loads, frames, coroutines, mouse and keys).
// Nothing is drawn; player/ drives the frames and prints what the screen holds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string nameValue;

        public string name
        {
            get { return this is Component c && c.gameObject != null ? c.gameObject.name : nameValue; }
            set { if (this is Component c && c.gameObject != null) c.gameObject.name = value; else nameValue = value; }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.keep = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true;
        internal bool keep;
        internal bool awoken;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public bool activeInHierarchy
        {
            get { return activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

        /// <summary>
        /// Activating only runs Awake on objects not yet awoken, and deactivating only stops
        /// coroutines; unlike Unity, no OnEnable or OnDisable is ever called.
        /// </summary>
        public void SetActive(bool value)
        {
            if (activeSelfValue == value) return;
            activeSelfValue = value;
            if (!value) Engine.StopCoroutines(this);
            else if (Engine.loaded) Engine.Awake(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        /// <summary>
        /// Unlike Unity, adding a script calls no Awake here. Awake comes only from Engine.Awake,
        /// which skips objects that have already awoken, so a script added to such an object never
        /// gets Awake.
        /// </summary>
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            if (type == typeof(Transform) || type.IsSubclassOf(typeof(Transform)))
            {
                if (components.Count > 0 && components[0] is Transform old)
                {
                    ((Transform)c).children.AddRange(old.children);
                    components.RemoveAt(0);
                }
                components.Insert(0, c);
            }
            else components.Add(c);
            return c;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
        public IEnumerable<Component> Components { get { return components; } }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentValue;
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Transform parent
        {
            get { return parentValue; }
            set
            {
                parentValue?.children.Remove(this);
                parentValue = value;
                value?.children.Add(this);
            }
        }

        /// <summary>
        /// Finds only direct children by exact name; unlike Unity, a path with slashes is not
        /// followed.
        /// </summary>
        public Transform Find(string n) { return children.FirstOrDefault(c => c.gameObject.name == n); }
    }

    public class RectTransform : Transform { }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine);
        }

        public static void print(object message) { Debug.Log(message); }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }

    /// <summary>Keeps the name of the state last played.</summary>
    public class Animator : Behaviour
    {
        public string state;
        public void Play(string stateName) { state = stateName; }
    }

    public class AnimationState
    {
        public float length = 1f;
    }

    /// <summary>Keeps what plays; clips and their lengths are set by the scene.</summary>
    public class Animation : Behaviour
    {
        public readonly Dictionary<string, AnimationState> clips = new Dictionary<string, AnimationState>();
        public bool isPlaying;

        /// <summary>
        /// An unknown clip throws KeyNotFoundException here, where Unity gives null.
        /// </summary>
        public AnimationState this[string clip] { get { return clips[clip]; } }
        public string clip;

        /// <summary>
        /// Always reports success, even with no clip, unlike Unity, which returns false when there
        /// is nothing to play.
        /// </summary>
        public bool Play() { isPlaying = true; return true; }
        public bool Play(string animation) { clip = animation; return Play(); }
        public void Stop() { isPlaying = false; }
        public void Stop(string animation) { if (clip == animation) Stop(); }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        /// <summary>
        /// Nothing starts on its own: isPlaying stays false until Play, unlike Unity, which plays
        /// the clip on enable when playOnAwake is set.
        /// </summary>
        public bool playOnAwake = true;
        public bool isPlaying;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Texture : Object { }

    public class MovieTexture : Texture
    {
        public bool loop;
        public bool isPlaying;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class YieldInstruction { }

    public class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float wait;
        internal bool done;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }
        public static bool operator ==(Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public override bool Equals(object o) { return o is Vector3 v && v == this; }
        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        public static Quaternion FromToRotation(Vector3 from, Vector3 to)
        {
            var a = Normalize(from);
            var b = Normalize(to);
            float d = a.x * b.x + a.y * b.y + a.z * b.z;
            var c = new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
            if (d < -0.999999f)
            {
                // Opposite vectors: half a turn round any axis square to them.
                var axis = Normalize(Math.Abs(a.x) < 0.9f ? new Vector3(0, -a.z, a.y) : new Vector3(a.z, 0, -a.x));
                return new Quaternion(axis.x, axis.y, axis.z, 0);
            }
            var q = new Quaternion(c.x, c.y, c.z, 1 + d);
            float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
        }

        static Vector3 Normalize(Vector3 v)
        {
            float n = (float)Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
            return n == 0 ? v : new Vector3(v.x / n, v.y / n, v.z / n);
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
                a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public static Color operator -(Color x, Color y) { return new Color(x.r - y.r, x.g - y.g, x.b - y.b, x.a - y.a); }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

    public enum KeyCode { None, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Space, Return, Escape }

    public static class Application
    {
        public static string dataPath = AppDomain.CurrentDomain.BaseDirectory + "data";

        [Obsolete("Use SceneManager.LoadScene")]
        public static void LoadLevel(int index) { Engine.pendingLoad = index; }

        [Obsolete("Use SceneManager.LoadScene")]
        public static void LoadLevel(string name) { Engine.pendingLoad = name; }

        public static void Quit()
        {
            Engine.Print("Application.Quit");
            Engine.quit = true;
        }

        /// <summary>The desktop's file opener: prints the path it was asked to open.</summary>
        public static void OpenURL(string url) { Engine.Print("OpenURL " + url); }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime;
        public static float unscaledDeltaTime;
    }

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
    }

    public static class Mathf
    {
        public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
        public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
        public static float Log(float f) { return (float)Math.Log(f); }
        public static float Log10(float f) { return (float)Math.Log10(f); }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        /// <summary>max exclusive, as Unity's integer Range.</summary>
        public static int Range(int min, int max) { return min < max ? random.Next(min, max) : min; }
        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Print(Convert.ToString(message)); }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for this run, unlike Unity, which keeps them between runs.
        /// </summary>
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static void SetInt(string key, int value) { values[key] = value; }
        public static int GetInt(string key) { return values.TryGetValue(key, out var v) && v is int i ? i : 0; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static string GetString(string key) { return values.TryGetValue(key, out var v) && v is string s ? s : ""; }
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> queued = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
    }

    public static class GUI
    {
        public static void DrawTexture(Rect position, Texture image) { DrawTexture(position, image, ScaleMode.StretchToFill); }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { }
    }

    public static class GUILayout
    {
        internal static readonly HashSet<string> queued = new HashSet<string>();
        internal static readonly HashSet<string> clicked = new HashSet<string>();
        public static bool Button(string text) { return clicked.Contains(text); }
        /// <summary>
        /// Returns the text unchanged, so nothing can be typed into the field, unlike Unity, where
        /// it returns the edited text.
        /// </summary>
        public static string TextField(string text) { return text; }
    }

    /// <summary>
    /// The engine's side of the player: the objects of the loaded scenes, the frame loop and the
    /// mouse. player/ registers Loader, which builds a scene's objects from its index or name.
    /// </summary>
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly List<string> printed = new List<string>();
        public static Func<object, bool> Loader;
        public static event Action<float, float> Tweens;
        public static bool quit;
        internal static object pendingLoad;
        internal static bool loaded;
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static GameObject hovered;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void Print(string text) { printed.Add(text); }

        /// <summary>Loads a scene now: the old objects go, the loader builds the new ones, then Awake.</summary>
        public static void Load(object scene)
        {
            pendingLoad = null;
            var gone = objects.Where(o => !Root(o).keep).ToList();
            var next = objects.Where(o => Root(o).keep).ToList();
            loaded = false;
            objects.Clear();
            objects.AddRange(next);
            if (!Loader(scene))
            {
                Print("Scene '" + scene + "' couldn't be loaded because it has not been added to the build settings");
                objects.Clear();
                objects.AddRange(next);
                objects.InsertRange(0, gone);
                loaded = true;
                return;
            }
            foreach (var o in gone) StopCoroutines(o);
            if (hovered != null && gone.Contains(hovered)) hovered = null;
            Print("Loaded scene " + scene);
            loaded = true;
            foreach (var o in objects.ToList()) Awake(o);
        }

        static GameObject Root(GameObject o)
        {
            while (o.transform.parent != null) o = o.transform.parent.gameObject;
            return o;
        }

        internal static void Awake(GameObject o)
        {
            if (!o.activeInHierarchy) return;
            if (!o.awoken)
            {
                o.awoken = true;
                foreach (var c in o.components.OfType<MonoBehaviour>().ToList()) Call(c, "Awake");
            }
            foreach (Transform child in o.transform.children.ToList()) Awake(child.gameObject);
        }

        static IEnumerable<MonoBehaviour> Live()
        {
            return objects.ToList()
                .SelectMany(o => o.components.OfType<MonoBehaviour>().Where(b => b.GetType().Assembly != typeof(Engine).Assembly).ToList())
                .Where(b => b.enabled && b.gameObject.activeInHierarchy);
        }

        /// <summary>One frame of dt seconds of real time.</summary>
        public static void Frame(float dt)
        {
            Time.unscaledDeltaTime = dt;
            Time.deltaTime = dt * Time.timeScale;
            Input.down.Clear();
            Input.down.UnionWith(Input.queued);
            Input.queued.Clear();
            foreach (var b in Live())
                if (started.Add(b)) Call(b, "Start");
            foreach (var b in Live()) Call(b, "Update");
            if (hovered != null && hovered.activeInHierarchy)
                foreach (var b in hovered.components.OfType<MonoBehaviour>().ToList()) Call(b, "OnMouseOver");
            foreach (var c in coroutines.ToList())
            {
                if (c.done) continue;
                c.wait -= Time.deltaTime;
                if (c.wait <= 0) Step(c);
            }
            coroutines.RemoveAll(c => c.done);
            Tweens?.Invoke(Time.deltaTime, dt);
            GUILayout.clicked.Clear();
            GUILayout.clicked.UnionWith(GUILayout.queued);
            GUILayout.queued.Clear();
            foreach (var b in Live()) Call(b, "OnGUI");
            GUILayout.clicked.Clear();
            if (pendingLoad != null) Load(pendingLoad);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext()) { c.done = true; return; }
                // Only WaitForSeconds delays a routine. Any other yielded value, a Coroutine
                // included, resumes it the next frame, whereas Unity waits for a yielded Coroutine
                // to finish.
                c.wait = c.routine.Current is WaitForSeconds w ? w.seconds : 0;
            }
            catch (Exception e)
            {
                c.done = true;
                Report(e);
            }
        }

        internal static void StopCoroutines(GameObject o)
        {
            foreach (var c in coroutines)
                if (c.owner.gameObject == o || IsChild(c.owner.gameObject, o)) c.done = true;
        }

        static bool IsChild(GameObject child, GameObject parent)
        {
            for (var t = child.transform.parent; t != null; t = t.parent)
                if (t.gameObject == parent) return true;
            return false;
        }

        /// <summary>Calls a private lifecycle or message method found by name, as Unity does.</summary>
        public static void Call(object target, string method, params object[] args)
        {
            var key = (target.GetType(), method);
            if (!methods.TryGetValue(key, out var m))
                methods[key] = m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                    null, args.Select(a => a.GetType()).ToArray(), null);
            if (m == null) return;
            try
            {
                var r = m.Invoke(target, args);
                if (r is IEnumerator e && m.Name == "Start") StartCoroutine((MonoBehaviour)target, e);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
            }
        }

        /// <summary>Prints a script's exception as Unity's console does; the frames go on.</summary>
        public static void Report(Exception e)
        {
            var at = e.StackTrace?.Split('\n').FirstOrDefault()?.Trim();
            Print(e.GetType().Name + ": " + e.Message + (at == null ? "" : " " + at));
        }

        /// <summary>A mouse press: reaches an active object whose collider is enabled.</summary>
        public static bool Click(GameObject o)
        {
            var collider = o.GetComponent<Collider>();
            if (!o.activeInHierarchy || collider == null || !collider.enabled) return false;
            foreach (var b in o.components.OfType<MonoBehaviour>().ToList()) Call(b, "OnMouseDown");
            return true;
        }

        /// <summary>
        /// Unlike Unity, no OnMouseEnter is sent and no collider is needed; hovering only sets the
        /// target of OnMouseOver and calls pointer-enter handlers.
        /// </summary>
        public static void Hover(GameObject o)
        {
            if (hovered != null && hovered != o) Leave(hovered);
            hovered = o;
            foreach (var h in o.components.OfType<EventSystems.IPointerEnterHandler>().ToList())
                Guard(() => h.OnPointerEnter(new EventSystems.PointerEventData()));
        }

        public static void Leave(GameObject o)
        {
            if (hovered == o) hovered = null;
            foreach (var b in o.components.OfType<MonoBehaviour>().ToList()) Call(b, "OnMouseExit");
            foreach (var h in o.components.OfType<EventSystems.IPointerExitHandler>().ToList())
                Guard(() => h.OnPointerExit(new EventSystems.PointerEventData()));
        }

        public static void Guard(Action action)
        {
            try { action(); }
            catch (Exception e) { Report(e); }
        }

        public static void Key(KeyCode key) { Input.queued.Add(key); }

        public static void GuiClick(string label) { GUILayout.queued.Add(label); }
    }
}
