// Stand-in for the Unity engine (not Unity's code): the player loop and the build's scenes. The start
// registers the scenes and plays frames through Engine.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static bool quit;
        internal static HashSet<string> held = new HashSet<string>(), previous = new HashSet<string>();
        internal static readonly List<Invoke> invokes = new List<Invoke>();
        internal static float time;

        internal class Invoke
        {
            public MonoBehaviour behaviour;
            public string method;
            public float due, every;
        }

        /// <summary>Registers the build's scenes by index and loads the first.</summary>
        public static void Boot(params (string name, Action build)[] scenes)
        {
            SceneManager.scenes = scenes.ToList();
            quit = false;
            held.Clear();
            SceneManager.LoadScene(0);
            SceneManager.LoadPending();
        }

        /// <summary>One frame with these inputs held: a physics step, Awake/Start, Update, the invoke timers, then a scene load asked for.</summary>
        public static void Frame(params string[] inputs)
        {
            previous = held;
            held = new HashSet<string>(inputs);
            time += Time.deltaTime;
            Physics2D.Step();
            StartNew();
            foreach (var behaviour in Behaviours())
                if (behaviour.gameObject.activeInHierarchy) behaviour.Call("Update");
            foreach (var invoke in invokes.ToList())
                if (invoke.due <= time && invoke.behaviour.gameObject.activeInHierarchy)
                {
                    invoke.due += invoke.every;
                    invoke.behaviour.Call(invoke.method);
                }
            SceneManager.LoadPending();
        }

        static List<MonoBehaviour> Behaviours() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        /// <summary>Awake then Start for each behaviour active in the hierarchy that has not started.</summary>
        internal static void StartNew()
        {
            var fresh = Behaviours().Where(b => !b.started).ToList();
            foreach (var behaviour in fresh) behaviour.started = true;
            foreach (var message in new[] { "Awake", "Start" })
                foreach (var behaviour in fresh) behaviour.Call(message);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The build's scenes, by index.</summary>
        public static List<(string name, Action build)> scenes = new List<(string name, Action build)>();
        public static int loaded = -1;
        static int pending = -1;

        public static void LoadScene(int sceneBuildIndex) => Ask(sceneBuildIndex, "with build index " + sceneBuildIndex);

        public static void LoadScene(string sceneName) => Ask(scenes.FindIndex(s => s.name == sceneName), "'" + sceneName + "'");

        static void Ask(int index, string which)
        {
            if (index >= 0 && index < scenes.Count) pending = index;
            else Debug.Log("Scene " + which + " couldn't be loaded because it is not in the build");
        }

        /// <summary>At the end of a frame: the asked scene's objects replace the loaded scene's.</summary>
        internal static void LoadPending()
        {
            if (pending < 0) return;
            loaded = pending;
            pending = -1;
            Engine.objects.Clear();
            Engine.invokes.Clear();
            Physics2D.Reset();
            scenes[loaded].build();
            Engine.StartNew();
        }
    }
}
