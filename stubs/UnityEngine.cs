// A stand-in for the Unity engine: only the members the scripts call, and a host that runs frames.
// No renderer, no physics, no collision detection, no assets.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)");
            foreach (var component in original.components.Where(c => c is not Transform))
            {
                // Fields are copied shallowly, so a clone's references to the original's
                // components still point there, while Unity's Instantiate remaps them to the copy.
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        /// <summary>
        /// Only a GameObject can be destroyed here, as the cast fails for a component, which
        /// Unity's Destroy would remove.
        /// </summary>
        public static void Destroy(Object obj, float t) =>
            Engine.Schedule(t, () => Engine.objects.Remove((GameObject)obj));
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool started;
        public Transform transform { get; }

        // A prefab is made with inScene false: it is kept out of the scene until it is instantiated.
        public GameObject(string name, bool inScene = true)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            if (inScene) Engine.objects.Add(this);
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // Calls the named method, private ones included, on each script of this object, as the engine's
        // messages do.
        public void SendMessage(string methodName, object value = null)
        {
            // A method that no script has is skipped quietly, while Unity by default logs an error
            // for a message without a receiver.
            foreach (var script in components.OfType<MonoBehaviour>()) script.Call(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public void Translate(Vector3 translation) => position = position + translation;
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) => Engine.Schedule(time, () => Call(methodName, null));

        internal void Call(string methodName, object value)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public class Sprite : Object
    {
        public Sprite(string name) => this.name = name;
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class Rigidbody : Component { }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Collider2D : Behaviour { }

    public struct Quaternion { }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 down => new Vector2(0, -1);
        public static Vector2 operator *(Vector2 v, float d) => new Vector2(v.x * d, v.y * d);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public static class Time
    {
        /// <summary>
        /// The step is fixed at 0.02 seconds, while Unity measures it each frame.
        /// </summary>
        public static float deltaTime = 0.02f;
        internal static float time;
    }

    public enum KeyCode { Space }

    // What the host sets as the player's input.
    public static class Input
    {
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
        public static bool GetKey(KeyCode key) => keys.Contains(key);
    }

    public static class Random
    {
        public static float Range(float minInclusive, float maxInclusive) =>
            minInclusive + (float)System.Random.Shared.NextDouble() * (maxInclusive - minInclusive);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    // The host's part: the current scene's objects, the pending Invoke and Destroy calls, and a frame.
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(float at, Action call)> pending = new List<(float, Action)>();

        internal static void Schedule(float delay, Action call) => pending.Add((Time.time + delay, call));

        public static void Frame()
        {
            Time.time += Time.deltaTime;
            foreach (var o in objects.Where(o => !o.started).ToList())
            {
                o.started = true;
                o.SendMessage("Start");
            }
            // An object stops here once it leaves the scene, as when a script loads another scene.
            foreach (var o in objects.ToList().Where(objects.Contains)) o.SendMessage("Update");
            foreach (var o in objects.ToList())
            {
                var body = o.GetComponent<Rigidbody2D>();
                // No gravity is applied, unlike Unity, where a Rigidbody2D falls under gravity by
                // default.
                if (body != null) o.transform.Translate(body.velocity * Time.deltaTime);
            }
            foreach (var due in pending.Where(p => p.at <= Time.time).ToList())
            {
                if (pending.Remove(due)) due.call();
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The build settings: the scenes that can be loaded, each built by the host.
        public static readonly Dictionary<string, Action> buildSettings = new Dictionary<string, Action>();

        public static void LoadScene(string sceneName)
        {
            if (!buildSettings.TryGetValue(sceneName, out var build))
            {
                Debug.Log("Scene '" + sceneName + "' is not in the build settings");
                return;
            }
            // The scene is swapped at once, inside the caller's method, while Unity's LoadScene
            // completes in the next frame.
            Engine.objects.Clear();
            Engine.pending.Clear();
            build();
        }
    }
}
