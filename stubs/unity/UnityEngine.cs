// Stand-in for Unity's engine (UnityEngine): Unity can't run here. It holds only the members that
// src/ and the player use, and Engine, the player's side: the scene, Awake, the frame loop and
// Destroy at the frame's end. Nothing is drawn, and the art is missing: a sprite is a blank
// placeholder that has only its name.
using System;
using System.Buffers.Binary;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        // Turns by z, then x, then y degrees.
        public static Quaternion Euler(float x, float y, float z)
        {
            double h = Math.PI / 360, cx = Math.Cos(x * h), sx = Math.Sin(x * h), cy = Math.Cos(y * h), sy = Math.Sin(y * h), cz = Math.Cos(z * h), sz = Math.Sin(z * h);
            return new Quaternion((float)(sx * cy * cz + cx * sy * sz), (float)(cx * sy * cz - sx * cy * sz), (float)(cx * cy * sz - sx * sy * cz), (float)(cx * cy * cz + sx * sy * sz));
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public static class Mathf
    {
        public static int Min(int a, int b) { return Math.Min(a, b); }
        public static int FloorToInt(float f) { return (int)Math.Floor(f); }
    }

    public static class Random
    {
        static System.Random numbers = new System.Random();
        /// <summary>
        /// NextDouble never returns 1, so max itself never comes back here, whereas Unity's float
        /// Range can return max.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)numbers.NextDouble() * (max - min); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
    }

    public static class Time
    {
        public static float time { get; internal set; }
    }

    public static class Application
    {
        /// <summary>
        /// This is a plain field here, and setting it changes nothing because frames stay at 1/30
        /// s, unlike Unity, where it sets the frame rate.
        /// </summary>
        public static int targetFrameRate;
    }

    // Kept in a file, so that a second start resumes: its path is the setting WANHUA_PREFS.
    public static class PlayerPrefs
    {
        static string path { get { return Environment.GetEnvironmentVariable("WANHUA_PREFS") ?? "wanhua.prefs"; } }

        static Dictionary<string, int> saved()
        {
            Dictionary<string, int> values = new Dictionary<string, int>();
            if (File.Exists(path))
                foreach (string line in File.ReadAllLines(path))
                    values[line.Split('=')[0]] = int.Parse(line.Split('=')[1]);
            return values;
        }

        public static int GetInt(string key, int defaultValue) { return saved().GetValueOrDefault(key, defaultValue); }

        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> values = saved();
            values[key] = value;
            File.WriteAllLines(path, values.Select(v => v.Key + "=" + v.Value));
        }
    }

    public static class Resources
    {
        static Dictionary<string, GameObject> layouts = new Dictionary<string, GameObject>();

        // The player's part: a page layout (Unity's prefab) under its name, for Load and Instantiate.
        public static void register(string name, Action<GameObject> layout) { layouts[name] = new GameObject(name, layout); }

        public static Object Load(string name) { return layouts.GetValueOrDefault(name); }

        /// <summary>
        /// Any name gives a new object of that name and never null, unlike Unity, which returns
        /// null when no such resource exists.
        /// </summary>
        public static T Load<T>(string name) where T : Object, new() { return new T { name = name }; }
    }

    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

        /// <summary>
        /// Only a registered layout can be copied, and the copy reruns that layout instead of
        /// cloning the original's current state as Unity does; any other object throws here.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object { return (original as GameObject).copy() as T; }

        /// <summary>
        /// A component passed here becomes null and is skipped at the frame's end, so it stays,
        /// whereas Unity removes that component.
        /// </summary>
        public static void Destroy(Object obj) { Engine.dying.Add(obj as GameObject); }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public List<Component> components = new List<Component>();
        Action<GameObject> layout;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent(typeof(RectTransform));
            Engine.roots.Add(transform);
        }

        internal GameObject(string name, Action<GameObject> layout)
        {
            this.name = name;
            this.layout = layout;
        }

        public Transform transform { get { return (Transform)components[0]; } }

        // The whole copy is built first, then its Awake messages run.
        internal GameObject copy()
        {
            Engine.building++;
            GameObject made = new GameObject(name + "(Clone)");
            layout(made);
            Engine.building--;
            Engine.awake(made);
            return made;
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (Engine.building == 0) c.send("Awake");
            return c;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
        public T[] GetComponentsInChildren<T>() { return transform.tree().SelectMany(t => t.gameObject.GetComponents<T>()).ToArray(); }
        public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }

        public void BroadcastMessage(string methodName, object value)
        {
            foreach (Component c in GetComponentsInChildren<Component>()) c.send(methodName, value);
        }

        public static GameObject Find(string name) { return Engine.all().FirstOrDefault(g => g.name == name); }
        public static GameObject FindGameObjectWithTag(string tag) { return Engine.all().FirstOrDefault(g => g.tag == tag); }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform
        {
            get
            {
                if (destroyed) throw new InvalidOperationException("Unity's MissingReferenceException: " + name + " was destroyed");
                return gameObject.transform;
            }
        }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
        public void BroadcastMessage(string methodName, object value) { gameObject.BroadcastMessage(methodName, value); }

        // A message (Awake, Start, Update, OnDestroy or BroadcastMessage's) calls the method of that name, as Unity does.
        internal void send(string message, params object[] args)
        {
            MethodInfo m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null) m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        List<IEnumerator> routines = new List<IEnumerator>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) routines.Add(routine);
            return new Coroutine { routine = routine };
        }

        public void StopCoroutine(Coroutine c) { routines.Remove(c.routine); }

        // A step of each coroutine a frame: whatever it yields (null, a WWW) waits for the next frame.
        internal void step()
        {
            foreach (IEnumerator r in routines.ToArray())
                if (!r.MoveNext()) routines.Remove(r);
        }
    }

    public class Coroutine
    {
        internal IEnumerator routine;
    }

    public class Transform : Component
    {
        public List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion localRotation;
        public Vector3 eulerAngles;

        public Vector3 position
        {
            // Only the parents' positions are added, and their scale and rotation are ignored,
            // unlike Unity.
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public void SetParent(Transform p) { SetParent(p, true); }

        /// <summary>
        /// A null p throws here, while Unity's SetParent(null) moves the transform to the scene's
        /// root.
        /// </summary>
        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 world = position;
            (parent == null ? Engine.roots : parent.children).Remove(this);
            parent = p;
            p.children.Add(this);
            if (worldPositionStays) position = world;
        }

        public int GetSiblingIndex() { return parent.children.IndexOf(this); }

        /// <summary>
        /// Only eulerAngles changes and localRotation stays as it was, whereas Unity's Rotate turns
        /// the rotation itself.
        /// </summary>
        public void Rotate(Vector3 eulers) { eulerAngles = eulerAngles + eulers; }

        // This transform and all below it, depth first.
        public IEnumerable<Transform> tree()
        {
            yield return this;
            foreach (Transform c in children.ToArray())
                foreach (Transform t in c.tree()) yield return t;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        public Rect rect { get { return new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y); } }
    }

    public class Sprite : Object
    {
        /// <summary>
        /// rect and pivot are ignored, and the sprite takes the texture's name.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { name = texture.name }; }
    }

    public class Texture2D : Object
    {
        public int width, height;
    }

    public class Canvas : Behaviour { }

    public class Camera : Behaviour { }

    public class Animation : Behaviour
    {
        public bool isPlaying;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    // Reads a local picture file at once; the texture's size comes from the PNG header.
    public class WWW : IDisposable
    {
        public string error;
        public Texture2D texture;

        public WWW(string url)
        {
            try
            {
                // The url is read at once as a file path, not fetched over later frames as Unity's
                // WWW does.
                byte[] png = File.ReadAllBytes(url);
                if (png.Length < 24 || png[1] != 'P' || png[2] != 'N' || png[3] != 'G') error = url + " is not a PNG picture";
                else texture = new Texture2D { name = Path.GetFileName(url), width = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), height = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20)) };
            }
            catch (IOException e) { error = e.Message; }
        }

        public void Dispose() { }
    }

    public static class RectTransformUtility
    {
        // A screen point is a canvas unit, and the screen's centre is the canvas's centre.
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = new Vector2(screenPoint.x - rect.position.x, screenPoint.y - rect.position.y);
            return true;
        }
    }

    public static class Engine
    {
        public static List<Transform> roots = new List<Transform>();
        internal static List<GameObject> dying = new List<GameObject>();
        internal static int building;
        static int frames;

        // Lays out a scene: its objects are made first, then every Awake runs, as when Unity loads it.
        public static void load(Action layout)
        {
            building++;
            layout();
            building--;
            foreach (Transform root in roots.ToArray()) awake(root.gameObject);
        }

        internal static void awake(GameObject g)
        {
            foreach (Component c in g.GetComponentsInChildren<Component>()) c.send("Awake");
        }

        public static IEnumerable<GameObject> all() { return roots.ToArray().SelectMany(r => r.tree()).Select(t => t.gameObject); }

        // One frame of 1/30 s: Start before a script's first Update, then Update, the coroutines,
        // and last what was destroyed leaves, with its OnDestroy.
        public static void frame()
        {
            frames++;
            Time.time = frames / 30f;
            MonoBehaviour[] live = all().SelectMany(g => g.GetComponents<MonoBehaviour>()).ToArray();
            // Start and Update run whatever enabled says, unlike Unity, which calls neither on a
            // disabled script.
            foreach (MonoBehaviour b in live)
                if (b && !b.started)
                {
                    b.started = true;
                    b.send("Start");
                }
            foreach (MonoBehaviour b in live) if (b) b.send("Update");
            foreach (MonoBehaviour b in live) if (b) b.step();
            while (dying.Count > 0)
            {
                GameObject g = dying[0];
                dying.RemoveAt(0);
                if (g) kill(g.transform);
            }
        }

        static void kill(Transform t)
        {
            (t.parent == null ? roots : t.parent.children).Remove(t);
            Component[] gone = t.gameObject.GetComponentsInChildren<Component>();
            foreach (Component c in gone) c.send("OnDestroy");
            foreach (Component c in gone) c.gameObject.destroyed = c.destroyed = true;
        }
    }
}
