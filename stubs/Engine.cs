// Stand-in for the part of the Unity engine that runs a scene, and for its SceneManager: the loaded
// scene's objects, Awake and Start when a scene loads, a frame step that runs every active
// MonoBehaviour's Update and the Invokes that are due, and the scene switch at the end of a frame.
// Whoever starts the engine (player/) sets sceneBuilder, which makes a scene's objects by name.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// One frame is 50 ms of game time: 20 frames a second.
        /// </summary>
        public const int frameMilliseconds = 50;

        public static Action<string> sceneBuilder;
        public static string sceneName { get; private set; }
        private static long timeMilliseconds;

        internal static readonly List<GameObject> objects = new List<GameObject>();

        private static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
        private static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        private static string sceneToLoad;

        private class PendingInvoke
        {
            public MonoBehaviour behaviour;
            public string methodName;
            public long dueMilliseconds;
        }

        /// <summary>
        /// The objects of the loaded scene, active or not.
        /// </summary>
        public static IReadOnlyList<GameObject> sceneObjects
        {
            get { return objects; }
        }

        /// <summary>
        /// Starts afresh with the named scene; dialogs left open by an earlier start are dropped.
        /// </summary>
        public static void Start(string scene)
        {
            pingak9.NativeDialog.CloseAll();
            sceneToLoad = null;
            Load(scene);
        }

        /// <summary>
        /// One frame: open dialogs are answered, every active script that has not started yet
        /// starts, every active script updates, the Invokes that are due run, and a scene asked
        /// for during the frame replaces the loaded one.
        /// </summary>
        public static void Frame()
        {
            timeMilliseconds += frameMilliseconds;
            pingak9.NativeDialog.PressOpenDialogs();

            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour.gameObject.activeSelf)
                {
                    StartOnce(behaviour);
                    Call(behaviour, "Update");
                }
            }

            PendingInvoke due;
            while ((due = NextDueInvoke()) != null)
            {
                invokes.Remove(due);
                Call(due.behaviour, due.methodName);
            }

            if (sceneToLoad != null)
            {
                string next = sceneToLoad;
                sceneToLoad = null;
                Load(next);
            }
        }

        internal static void RequestScene(string scene)
        {
            sceneToLoad = scene;
        }

        internal static void Invoke(MonoBehaviour behaviour, string methodName, float seconds)
        {
            PendingInvoke pending = new PendingInvoke();
            pending.behaviour = behaviour;
            pending.methodName = methodName;
            pending.dueMilliseconds = timeMilliseconds + (long)Math.Round(seconds * 1000f);
            invokes.Add(pending);
        }

        private static void Load(string scene)
        {
            objects.Clear();
            invokes.Clear();
            started.Clear();
            sceneName = scene;
            sceneBuilder(scene);

            List<MonoBehaviour> behaviours = Behaviours();
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.gameObject.activeSelf)
                {
                    Call(behaviour, "Awake");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.gameObject.activeSelf)
                {
                    StartOnce(behaviour);
                }
            }
        }

        private static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject gameObject in objects.ToArray())
            {
                foreach (Component component in gameObject.Components())
                {
                    if (component is MonoBehaviour behaviour)
                    {
                        behaviours.Add(behaviour);
                    }
                }
            }
            return behaviours;
        }

        private static PendingInvoke NextDueInvoke()
        {
            PendingInvoke next = null;
            foreach (PendingInvoke pending in invokes)
            {
                if (pending.dueMilliseconds <= timeMilliseconds && (next == null || pending.dueMilliseconds < next.dueMilliseconds))
                {
                    next = pending;
                }
            }
            return next;
        }

        private static void StartOnce(MonoBehaviour behaviour)
        {
            if (started.Add(behaviour))
            {
                Call(behaviour, "Start");
            }
        }

        /// <summary>
        /// Calls a script's method by name, public or not, as the engine does. An exception is
        /// logged and the frame goes on.
        /// </summary>
        private static void Call(MonoBehaviour behaviour, string methodName)
        {
            MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method == null)
            {
                return;
            }
            try
            {
                method.Invoke(behaviour, null);
            }
            catch (TargetInvocationException exception)
            {
                Debug.LogError(exception.InnerException);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The scene changes when the current frame ends.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Engine.RequestScene(sceneName);
        }
    }
}
