// A stand-in for the Unity engine, the host these scripts run in; the engine itself can't be had
// here. It holds only what the scripts call, under Unity's names, and does that for real.
// The host's side is the stand-in's own: Host.Run runs frames for a span of time, Host.Press and
// Host.Release hold and let go a key, Host.Prefab makes an object kept out of the scene;
// GameObject.SendMessage sends a message, Scene.GetRootGameObjects lists the scene's objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class Object
    {
        public string name;
        internal bool destroyed;

        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            SceneManager.objects.Remove(obj as GameObject);
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.SetActive(false);
            copy.transform.position = position;
            foreach (var component in original.components)
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            copy.SetActive(original.activeSelf);
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            SceneManager.objects.Add(this);
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            Wake();
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public void SetActive(bool value)
        {
            activeSelf = value;
            Wake();
        }

        /// <summary>Awake comes once, when a script is alive: on an active object in the scene.</summary>
        void Wake()
        {
            if (!activeSelf || !SceneManager.objects.Contains(this)) return;
            foreach (var script in GetComponents<MonoBehaviour>().Where(s => !s.awake))
            {
                script.awake = true;
                script.Call("Awake");
            }
        }

        /// <summary>Calls the method, private ones too, on each script of an active object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeSelf) return;
            foreach (var script in GetComponents<MonoBehaviour>()) script.Call(methodName, value);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            SceneManager.objects.Where(o => o.activeSelf && o.tag == tag).ToArray();
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool awake, started;

        public void StartCoroutine(IEnumerator routine) => Host.Resume(this, routine);

        public void StopAllCoroutines() => Host.Stop(this);

        internal void Call(string method, object value = null)
        {
            var found = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            found?.Invoke(this, BindingFlags.DoNotWrapExceptions, null,
                found.GetParameters().Length == 0 ? null : new[] { value }, null);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class Collider2D : Component { }

    public class Collision2D { }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
    }

    public enum ForceMode2D { Impulse }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        /// <summary>An impulse changes the velocity by force / mass, and the mass is 1.</summary>
        public void AddForce(Vector2 force, ForceMode2D mode) =>
            velocity = new Vector2(velocity.x + force.x, velocity.y + force.y);
    }

    public enum KeyCode { LeftShift }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Mathf
    {
        public static float Round(float f) => (float)Math.Round(f);
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static Vector2 left => new Vector2(-1, 0);
        public static Vector2 right => new Vector2(1, 0);

        public static Vector2 operator *(Vector2 v, float d) => new Vector2(v.x * d, v.y * d);

        public override string ToString() => $"({x:F2}, {y:F2})";
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    /// <summary>The host's side: frames, keys and prefabs.</summary>
    public static class Host
    {
        const float Step = 0.02f;
        static double now;
        static readonly List<(MonoBehaviour owner, IEnumerator routine, double at)> waiting =
            new List<(MonoBehaviour, IEnumerator, double)>();

        public static void Press(KeyCode key) => Input.held.Add(key);

        public static void Release(KeyCode key) => Input.held.Remove(key);

        /// <summary>An object out of the scene: it is not run, only copied by Instantiate.</summary>
        public static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name);
            SceneManager.objects.Remove(prefab);
            return prefab;
        }

        /// <summary>Runs frames for that many seconds; with 0, one frame of no length.</summary>
        public static void Run(float seconds)
        {
            int frames = Math.Max(1, (int)Math.Ceiling(seconds / Step));
            for (int i = 0; i < frames; i++) Frame((double)seconds / frames);
        }

        static void Frame(double length)
        {
            now += length;
            Time.deltaTime = (float)length;
            foreach (var o in SceneManager.objects.ToList())
            {
                var body = o.GetComponent<Rigidbody2D>();
                if (body != null && o.activeSelf)
                {
                    var p = o.transform.position;
                    o.transform.position = new Vector3(p.x + body.velocity.x * Time.deltaTime, p.y + body.velocity.y * Time.deltaTime, p.z);
                }
                foreach (var script in o.GetComponents<MonoBehaviour>())
                {
                    if (o.destroyed || !o.activeSelf) break;
                    if (!script.started)
                    {
                        script.started = true;
                        script.Call("Start");
                    }
                    script.Call("Update");
                }
            }
            // A wait ends on the first frame at or past its time; the margin absorbs rounding.
            foreach (var c in waiting.Where(c => now >= c.at - 1e-6).ToList())
            {
                waiting.Remove(c);
                Resume(c.owner, c.routine);
            }
        }

        internal static void Stop(MonoBehaviour owner) => waiting.RemoveAll(c => c.owner == owner);

        /// <summary>Runs a coroutine to its next yield, unless its object is gone.</summary>
        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (owner.gameObject.destroyed || !routine.MoveNext()) return;
            waiting.Add((owner, routine, now + (routine.Current is WaitForSeconds w ? w.seconds : 0)));
        }
    }
}
