// Stand-in for Unity's player loop: frames, messages found by name, coroutines, delayed destroys,
// trigger messages and Time. The class Engine is the host's side (stand-in only): the example
// program and the tests call it to run frames, deliver triggers and load scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>The frame's length times timeScale.</summary>
        public static float deltaTime { get; internal set; }
        internal static double time;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(Object target, double at)> destroys = new List<(Object, double)>();
        static int frame;

        /// <summary>Called at the end of a frame in which Application.LoadLevel asked for a level.</summary>
        public static Action<int> LevelRequested;

        /// <summary>Runs seconds of game at 60 frames a second.</summary>
        public static void Run(float seconds)
        {
            for (int i = 0, n = (int)Math.Round(seconds * 60); i < n; i++) Frame(1f / 60);
        }

        /// <summary>One frame: new components wake and start, Update, coroutines, LateUpdate, OnGUI, destroys.</summary>
        public static void Frame(float seconds)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (var b in Behaviours().Where(b => !b.awoken && b.gameObject.active))
            {
                b.awoken = true;
                Send(b, "Awake");
                if (b.enabled) Send(b, "OnEnable");
            }
            foreach (var b in Behaviours().Where(b => b.awoken && !b.started && b.enabled && b.gameObject.active))
            {
                b.started = true;
                Send(b, "Start");
            }
            Each("Update");
            foreach (var routine in routines.ToList())
                if (routine.Due()) routine.Step();
            Each("LateUpdate");
            GUI.Begin();
            Each("OnGUI");
            foreach (var (target, _) in destroys.Where(d => d.at <= Time.time + 1e-5).ToList()) Kill(target);
            destroys.RemoveAll(d => d.target.destroyed);
            routines.RemoveAll(r => r.owner.destroyed || r.owner.gameObject.destroyed);
            Input.EndFrame();
            if (Application.pending >= 0)
            {
                var level = Application.pending;
                Application.pending = -1;
                LevelRequested?.Invoke(level);
            }
        }

        /// <summary>Delivers OnTriggerEnter or OnTriggerExit to every enabled behaviour of target.</summary>
        public static void Trigger(GameObject target, string message, Collider other = null)
        {
            if (!target.active) return;
            foreach (var b in target.components.OfType<Behaviour>().Where(b => b.enabled).ToList()) Send(b, message, other);
        }

        /// <summary>Removes every object at once, as loading a new scene does.</summary>
        public static void Clear()
        {
            foreach (var g in objects.ToList()) Kill(g);
            routines.Clear();
            destroys.Clear();
        }

        static List<Behaviour> Behaviours() => objects.ToList().SelectMany(g => g.components).OfType<Behaviour>().ToList();

        static void Each(string message)
        {
            foreach (var b in Behaviours().Where(b => b.started && b.enabled && b.gameObject.active && !b.destroyed)) Send(b, message);
        }

        /// <summary>Calls the message by name with the arguments its signature asks for; an IEnumerator result runs as a coroutine.</summary>
        internal static void Send(Behaviour b, string message, object argument = null)
        {
            var method = b.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (method == null) return;
            try
            {
                var result = method.Invoke(b, method.GetParameters().Length == 0 ? null : new[] { argument });
                if (result is IEnumerator routine) StartCoroutine((MonoBehaviour)b, routine);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            if (routine.Step()) routines.Add(routine);
        }

        internal static void ScheduleDestroy(Object target, float delay)
        {
            if (target is not null) destroys.Add((target, Time.time + delay));
        }

        static void Kill(Object target)
        {
            target.destroyed = true;
            if (target is GameObject g)
            {
                foreach (var c in g.components) c.destroyed = true;
                objects.Remove(g);
            }
            if (target is Component component) component.gameObject.components.Remove(component);
        }

        sealed class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator body;
            int yieldFrame;
            double resumeAt;

            internal bool Due() => !owner.destroyed && frame > yieldFrame && Time.time >= resumeAt - 1e-5;

            /// <summary>Runs the body to its next yield; false once it has ended.</summary>
            internal bool Step()
            {
                try
                {
                    if (!body.MoveNext())
                    {
                        routines.Remove(this);
                        return false;
                    }
                }
                catch (Exception e)
                {
                    Debug.Log(e);
                    routines.Remove(this);
                    return false;
                }
                yieldFrame = frame;
                resumeAt = body.Current is WaitForSeconds wait ? Time.time + wait.seconds : Time.time;
                return true;
            }
        }
    }
}
