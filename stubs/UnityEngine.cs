// Stand-in for the Unity engine (namespace UnityEngine), which can't be had here: the members that
// src/ calls, plus what the host (example/, tests/) needs to hand in scenes, run the frame loop and
// read what a player would have seen or heard. Nothing is rendered and no sound is played.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The engine's host side: the scenes that can be loaded, the frame loop, and the record.
    /// </summary>
    public static class Engine
    {
        /// <summary>Builds each scene's objects by name; handed in by the host.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        /// <summary>What a player would see or hear, one entry each, in order.</summary>
        public static readonly List<string> Recorded = new List<string>();
        static int FrameCount;
        public static double Now => FrameCount * (double)Time.deltaTime;

        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<(double due, MonoBehaviour target, string method)> Invokes =
            new List<(double, MonoBehaviour, string)>();
        internal static string pendingScene;

        public static void Record(string entry) => Recorded.Add(entry);

        /// <summary>
        /// One frame: Start of what has not started, FixedUpdate, Update, due Invokes, then a
        /// pending scene load.
        /// </summary>
        public static void Step()
        {
            FrameCount++;
            var behaviours = Objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
            foreach (var behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            behaviours.ForEach(b => Call(b, "FixedUpdate"));
            behaviours.ForEach(b => Call(b, "Update"));

            var due = Invokes.Where(i => i.due <= Now + 1e-6).OrderBy(i => i.due).ToList();
            Invokes.RemoveAll(due.Contains);
            due.ForEach(i => Call(i.target, i.method));
            Input.HeldBefore = Input.Held;

            if (pendingScene != null)
            {
                var name = pendingScene;
                pendingScene = null;
                Objects.Clear();
                Invokes.Clear();
                Scenes[name]();
                Record("scene loaded: " + name);
            }
        }

        static void Call(MonoBehaviour target, string method) =>
            target.GetType()
                .GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(target, null);
    }

    public class GameObject
    {
        public string name;
        public Transform transform { get; }
        readonly List<Component> components = new List<Component>();

        /// <summary>Creates the object in the scene being loaded.</summary>
        public GameObject(string name)
        {
            this.name = name;
            Engine.Objects.Add(this);
            transform = AddComponent<Transform>();
        }

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.name == name);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>Calls the method of that name once <paramref name="time"/> seconds of game time have passed.</summary>
        public void Invoke(string methodName, float time) => Engine.Invokes.Add((Engine.Now + time, this, methodName));
    }

    public class Camera : Component
    {
        public float orthographicSize = 5f;
    }

    /// <summary>A placeholder: a name, no sound.</summary>
    public class AudioClip
    {
        public string name;
        public override string ToString() => name;
    }

    /// <summary>A placeholder: a name, no art.</summary>
    public class AnimationClip
    {
        public string name;
        public override string ToString() => name;
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip) => Engine.Record($"{gameObject.name}: sound {clip}");
    }

    public class Animator : Component
    {
        public void SetTrigger(string name) => Engine.Record($"{gameObject.name}: trigger {name}");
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

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
    }

    public static class Time
    {
        public static float deltaTime => 0.02f;
    }

    public enum KeyCode { LeftArrow, RightArrow, UpArrow, DownArrow }

    public static class Input
    {
        /// <summary>The key held down, set by the host; null when none is.</summary>
        public static KeyCode? Held;
        /// <summary>The key held at the end of the last frame.</summary>
        internal static KeyCode? HeldBefore;

        /// <summary>True on the frame the key went down only.</summary>
        public static bool GetKeyDown(KeyCode key) => Held == key && HeldBefore != key;
    }

    public static class Screen
    {
        public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate) =>
            Engine.Record($"resolution {width}x{height} {(fullscreen ? "fullscreen" : "windowed")} {preferredRefreshRate} Hz");
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Record("log: " + message);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent) { }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class RuntimeInitializeOnLoadMethodAttribute : Attribute { }
}
