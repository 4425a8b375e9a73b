// Stand-in for Unity, not Unity itself: the engine's frame loop, which the host drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Holds the scene's objects, calls the scripts' Start, Update and OnTriggerEnter, and resumes
    /// their coroutines. Not a Unity class: the host builds the scenes and runs the frames through it.
    /// </summary>
    public static class Engine
    {
        public static Action<int> BuildScene;
        public static int Scene;
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();
        public static readonly HashSet<KeyCode> Held = new HashSet<KeyCode>();
        public static readonly HashSet<KeyCode> Pressed = new HashSet<KeyCode>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<(IEnumerator routine, float until)> coroutines = new List<(IEnumerator, float)>();

        public static void LoadScene(int index)
        {
            Objects.Clear();
            Behaviours.Clear();
            started.Clear();
            coroutines.Clear();
            Scene = index;
            BuildScene(index);
        }

        /// <summary>
        /// One frame: the pending Starts, then every Update, then the coroutines whose wait is over.
        /// Keys pressed for this frame are released from GetKeyDown afterwards.
        /// </summary>
        public static void Frame(float frameTime)
        {
            Time.deltaTime = frameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.unscaledTime += frameTime;
            List<MonoBehaviour> active = Behaviours.FindAll(b => b.gameObject.activeInHierarchy);
            foreach (MonoBehaviour b in active)
            {
                if (started.Add(b))
                {
                    Send(b, "Start");
                }
            }
            foreach (MonoBehaviour b in active)
            {
                Send(b, "Update");
            }
            foreach (var c in coroutines.ToArray())
            {
                if (Time.time >= c.until)
                {
                    coroutines.Remove(c);
                    StartCoroutine(c.routine);
                }
            }
            Pressed.Clear();
        }

        /// <summary>
        /// The physics contact: other's collider enters the trigger object.
        /// </summary>
        public static void Enter(GameObject trigger, GameObject other)
        {
            foreach (MonoBehaviour b in Behaviours.FindAll(b => b.gameObject == trigger))
            {
                Send(b, "OnTriggerEnter", other.GetComponent<Collider>());
            }
        }

        /// <summary>
        /// Runs the routine to its next yield; a WaitForSeconds holds it for that much scaled time.
        /// </summary>
        internal static void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                WaitForSeconds wait = routine.Current as WaitForSeconds;
                coroutines.Add((routine, Time.time + (wait == null ? 0f : wait.seconds)));
            }
        }

        static void Send(MonoBehaviour b, string message, params object[] args)
        {
            MethodInfo method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
