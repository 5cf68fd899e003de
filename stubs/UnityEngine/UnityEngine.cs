// Stand-in for Unity's engine, not the engine itself: only the members that the game's scripts and the
// Photon stand-in call. There is no renderer and no physics. Engine is the host's side: one scene, and a
// frame step that calls the scripts' Start, their due InvokeRepeating calls and their Update.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new();
        internal static readonly List<Repeat> repeats = new();
        internal static HashSet<KeyCode> held = new(), before = new();
        internal static double time;
        public static bool quitting;

        public static void NewScene()
        {
            objects.Clear();
            repeats.Clear();
            held.Clear();
            before.Clear();
            time = 0;
            quitting = false;
        }

        public static void Step(float seconds, params KeyCode[] keys)
        {
            before = held;
            held = new HashSet<KeyCode>(keys);
            time += seconds;
            var scripts = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var script in scripts.Where(s => !s.started))
            {
                script.started = true;
                Send(script, "Start");
            }
            foreach (var repeat in repeats.ToList())
                for (; repeat.next <= time && repeats.Contains(repeat); repeat.next += repeat.rate)
                    Send(repeat.script, repeat.method);
            foreach (var script in scripts)
                Send(script, "Update");
        }

        // Calls a Unity message by name, private or public; what the script throws is written out and the frame goes on
        internal static void Send(MonoBehaviour script, string message)
        {
            try
            {
                script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }
    }

    class Repeat
    {
        public MonoBehaviour script;
        public string method;
        public double next;
        public float rate;
    }

    public class GameObject
    {
        public string name;
        public readonly Transform transform;
        internal readonly List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public GameObject gameObject => this;

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour script)
                Engine.Send(script, "Awake");
            return component;
        }

        public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T GetComponentInChildren<T>() => GetComponent<T>() ?? Engine.objects.Where(o => o.transform.parent == transform)
            .Select(o => o.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();

        public static T[] FindObjectsOfType<T>() => Engine.objects.SelectMany(o => o.GetComponents<T>()).ToArray();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.repeats.Add(new Repeat { script = this, method = methodName, next = Engine.time + time, rate = repeatRate });

        public void CancelInvoke(string methodName) => Engine.repeats.RemoveAll(r => r.script == this && r.method == methodName);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent;
        /// <summary>
        /// Unlike Unity, where forward, right and up follow the object's rotation, this stub always
        /// gives the fixed world axes.
        /// </summary>
        public Vector3 forward => Vector3.forward;
        public Vector3 right => Vector3.right;
        public Vector3 up => Vector3.up;

        /// <summary>
        /// Unity's Translate(Vector3) moves along the object's own axes by default; this stub adds
        /// the vector to the position as it stands, with no rotation.
        /// </summary>
        public void Translate(Vector3 translation) => position += translation;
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

        public static Vector3 forward => new(0, 0, 1);
        public static Vector3 right => new(1, 0, 0);
        public static Vector3 up => new(0, 1, 0);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a) => new(-a.x, -a.y, -a.z);
        public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);

        public override string ToString() => FormattableString.Invariant($"({x:F1}, {y:F1}, {z:F1})");
    }

    public struct Quaternion { }

    public enum RigidbodyConstraints { None, FreezeAll }

    public enum KeyCode { W, A, S, D, Space, F, LeftShift, End }

    public class Rigidbody : Component
    {
        /// <summary>
        /// With no physics step in this stub, velocity is only a stored value and never moves the
        /// object, unlike Unity, where the simulated body moves by its velocity.
        /// </summary>
        public Vector3 velocity;
        public RigidbodyConstraints constraints;
    }

    public class Camera : Component { }

    public class CapsuleCollider : Component
    {
        public bool enabled = true;
    }

    public class MeshRenderer : Component
    {
        public Material material;
    }

    public class Material
    {
        public string name;
    }

    public static class Input
    {
        public static bool GetKey(KeyCode key) => Engine.held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => GetKey(key) && !Engine.before.Contains(key);
        public static bool GetKeyUp(KeyCode key) => !GetKey(key) && Engine.before.Contains(key);
    }

    public static class Application
    {
        /// <summary>
        /// Unity's Quit ends the player; here it only raises the flag that the host's loop checks
        /// between frames.
        /// </summary>
        public static void Quit() => Engine.quitting = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
