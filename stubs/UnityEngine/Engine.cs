// Stand-in for Unity's engine: the player loop. Not Unity API: the stand-in's own static class
// that the host and tests call to advance one frame (Engine.Frame) or start clean (Engine.Reset).
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static partial class Engine
    {
        public const float defaultFrameTime = 1f / 60f;
        // Time.deltaTime of each frame (before Time.timeScale).
        public static float frameTime = defaultFrameTime;
        // Set by Application.Quit.
        public static bool quitRequested { get; internal set; }
        // Raised by Reset after the engine is clean, for other stand-ins that keep static state.
        public static event Action onReset;

        internal static readonly List<GameObject> gameObjects = new List<GameObject>();
        internal static readonly List<Transform> roots = new List<Transform>();
        internal static readonly List<Behaviour> behaviours = new List<Behaviour>();
        static readonly List<(Object obj, float at)> s_pendingDestroy = new List<(Object, float)>();

        internal enum Msg { Awake, OnEnable, Start, Update, LateUpdate, OnGUI, OnDisable, OnDestroy, OnApplicationQuit }
        static readonly Dictionary<Type, MethodInfo[]> s_messages = new Dictionary<Type, MethodInfo[]>();

        // Messages are methods of any access found by name, the most derived first, as Unity does.
        static MethodInfo[] Messages(Type type)
        {
            if (s_messages.TryGetValue(type, out var found)) return found;
            var names = Enum.GetNames(typeof(Msg));
            var ms = new MethodInfo[names.Length];
            for (int i = 0; i < names.Length; i++)
                for (Type t = type; t != null && t != typeof(Component) && ms[i] == null; t = t.BaseType)
                    ms[i] = t.GetMethod(names[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            return s_messages[type] = ms;
        }

        // Sends a message; an exception is logged and the caller goes on, as in Unity.
        internal static void Send(Behaviour b, Msg msg)
        {
            MethodInfo m = Messages(b.GetType())[(int)msg];
            if (m == null) return;
            try
            {
                object r = m.Invoke(b, null);
                if (r is IEnumerator e && b is MonoBehaviour mb) mb.StartCoroutine(e);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
        }

        static bool Has(Behaviour b, Msg msg) => Messages(b.GetType())[(int)msg] != null;

        public static void Frame()
        {
            InstallContext();
            BeginFrameTick();
            Time.Advance(frameTime);
            behaviours.RemoveAll(b => b.m_destroyed);
            Behaviour[] all = behaviours.ToArray();
            foreach (var b in all)
                if (!b.m_destroyed && b.m_on && !b.m_started) { b.m_started = true; Send(b, Msg.Start); }
            foreach (var b in all)
                if (!b.m_destroyed && b.m_on && b.m_started && Has(b, Msg.Update)) Send(b, Msg.Update);
            s_context.Run();
            ResumeCoroutines(false);
            foreach (var b in all)
                if (!b.m_destroyed && b.m_on && b.m_started && Has(b, Msg.LateUpdate)) Send(b, Msg.LateUpdate);
            // Every enabled camera renders after LateUpdate, as in Unity.
            foreach (var b in all)
                if (!b.m_destroyed && b.m_on && b is Camera c) c.Render();
            foreach (var b in all)
                if (!b.m_destroyed && b.m_on && b.m_started && Has(b, Msg.OnGUI)) { GUILayout.Begin(); Send(b, Msg.OnGUI); }
            ResumeCoroutines(true);
            RunPendingDestroys();
            Input.EndFrame();
        }

        internal static void ScheduleDestroy(Object obj, float delay) => s_pendingDestroy.Add((obj, Time.time + Math.Max(0f, delay)));

        static void RunPendingDestroys()
        {
            for (int guard = 0; guard < 100 && s_pendingDestroy.Count > 0; guard++)
            {
                var due = s_pendingDestroy.FindAll(p => p.at <= Time.time);
                if (due.Count == 0) break;
                s_pendingDestroy.RemoveAll(p => p.at <= Time.time);
                foreach (var p in due) Object.DestroyImmediate(p.obj);
            }
        }

        internal static void Quit()
        {
            if (quitRequested) return;
            quitRequested = true;
            foreach (var b in behaviours.ToArray())
                if (!b.m_destroyed && b.m_gameObject.activeInHierarchy) Send(b, Msg.OnApplicationQuit);
        }

        // Destroys every object at once (no messages) and puts every static state back to its start.
        public static void Reset()
        {
            foreach (var go in gameObjects)
            {
                go.m_destroyed = true;
                foreach (var c in go.m_components) c.m_destroyed = true;
            }
            gameObjects.Clear();
            roots.Clear();
            behaviours.Clear();
            foreach (var c in s_coroutines) c.m_done = true;
            s_coroutines.Clear();
            s_pendingDestroy.Clear();
            s_context.Clear();
            InstallContext();
            frameTime = defaultFrameTime;
            quitRequested = false;
            Time.Reset();
            Input.Reset();
            Application.Reset();
            Screen.Reset();
            Debug.Reset();
            onReset?.Invoke();
        }

        // Unity runs async continuations on the main thread once a frame; so does this context, on
        // the thread that calls Frame.
        sealed class FrameContext : SynchronizationContext
        {
            readonly ConcurrentQueue<(SendOrPostCallback cb, object state)> m_queue = new ConcurrentQueue<(SendOrPostCallback, object)>();
            public override void Post(SendOrPostCallback d, object state) => m_queue.Enqueue((d, state));
            public override SynchronizationContext CreateCopy() => this;
            public void Clear() { while (m_queue.TryDequeue(out _)) { } }
            public void Run()
            {
                for (int n = m_queue.Count; n > 0 && m_queue.TryDequeue(out var item); n--)
                {
                    try { item.cb(item.state); }
                    catch (Exception e) { Debug.LogException(e); }
                }
            }
        }
        static readonly FrameContext s_context = new FrameContext();
        static void InstallContext()
        {
            if (SynchronizationContext.Current != s_context) SynchronizationContext.SetSynchronizationContext(s_context);
        }
    }
}
