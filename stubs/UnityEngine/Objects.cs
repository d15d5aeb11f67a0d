// Stand-in for the Unity engine (not Unity's code): objects, components, messages by name and the
// small services that the scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute { }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class GameObject
    {
        public string name;
        public int layer;
        public bool activeSelf = true;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => activeSelf = value;

        /// <summary>
        /// Unity calls Awake at once when the object is active; this stub leaves Awake and Start
        /// for the engine's next pass over new behaviours.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>Calls the named method, public or private, on each behaviour of this object.</summary>
        public void SendMessage(string methodName, params object[] args)
        {
            // A name that no behaviour has is skipped silently here, where Unity logs an error by
            // default.
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList()) behaviour.Call(methodName, args);
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public static void print(object message) => Debug.Log(message);

        internal void Call(string methodName, params object[] args) =>
            GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(this, args);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.invokes.Add(new Engine.Invoke { behaviour = this, method = methodName, due = Engine.time + time, every = repeatRate });
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        Vector3 lossyScale => parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale);

        /// <summary>World position: a child follows its parent's position and scale.</summary>
        public Vector3 position => parent == null ? localPosition : parent.position + Vector3.Scale(parent.lossyScale, localPosition);

        public void Translate(Vector3 translation) => localPosition += translation;
    }

    public class Animator : Component
    {
        public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetFloat(string name, float value) => parameters[name] = value;
        public void SetTrigger(string name) => parameters[name] = true;
    }

    /// <summary>Plays nothing: there is no sound device.</summary>
    public class AudioSource : Component { }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static void Quit() => Engine.quit = true;
    }

    public static class Time
    {
        /// <summary>
        /// Fixed here, where Unity gives each frame's measured length.
        /// </summary>
        public static float deltaTime => 0.02f;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    public static class Input
    {
        /// <summary>
        /// Unlike Unity, the axis name is ignored and there is no smoothing: the value jumps
        /// straight to -1, 0 or 1 from the held words right and left.
        /// </summary>
        public static float GetAxis(string axisName) => (GetKey("right") ? 1 : 0) - (GetKey("left") ? 1 : 0);
        public static float GetAxisRaw(string axisName) => GetAxis(axisName);
        public static bool GetKey(string name) => Engine.held.Contains(name);
        public static bool GetKeyDown(string name) => GetKey(name) && !Engine.previous.Contains(name);
        public static bool GetButtonDown(string buttonName) => GetKeyDown(buttonName);
        public static bool GetButtonUp(string buttonName) => !GetKey(buttonName) && Engine.previous.Contains(buttonName);
    }
}
