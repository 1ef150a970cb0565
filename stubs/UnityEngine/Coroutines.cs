// Stand-in for Unity's engine: coroutines (Coroutine, YieldInstruction, WaitForEndOfFrame,
// AsyncOperation) and their scheduling in the frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; private set; }
        public float progress { get; set; }
        // For the stand-ins that run an operation: marks it finished.
        internal protected void Complete()
        {
            if (isDone) return;
            isDone = true;
            progress = 1f;
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal enum Wait { None, NextFrame, EndOfFrame, Seconds, Child, Operation }
        internal MonoBehaviour m_owner;
        internal IEnumerator m_routine;
        internal bool m_done;
        internal Wait m_wait;
        internal int m_tick;
        internal object m_waitOn;
        internal List<Coroutine> m_waiters;
        internal Coroutine() { }
    }

    public static partial class Engine
    {
        static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        // Counts the phases of the frames; a wait remembers when it began. Between two frames
        // counts as the earlier one, so `yield return null` there resumes in the next Frame.
        static int s_tick, s_frameTick;
        static void BeginFrameTick() => s_frameTick = ++s_tick;

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) { Debug.LogError("StartCoroutine: the routine is null"); return null; }
            if (Object.IsNull(owner) || !owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner?.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { m_owner = owner, m_routine = routine };
            s_coroutines.Add(c);
            Step(c);
            return c;
        }

        // Stops the owner's coroutines started with this very enumerator, or all of them for null.
        internal static void StopCoroutines(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (var c in s_coroutines)
                if (c.m_owner == (object)owner && (routine == null || ReferenceEquals(c.m_routine, routine))) c.m_done = true;
        }

        // Runs the coroutine up to its next yield and records what it waits for.
        static void Step(Coroutine c)
        {
            while (!c.m_done)
            {
                c.m_wait = Coroutine.Wait.None;
                bool more;
                try { more = c.m_routine.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Finish(c); return; }
                if (c.m_done) return;
                if (!more) { Finish(c); return; }
                object y = c.m_routine.Current;
                c.m_tick = s_tick;
                c.m_waitOn = y;
                switch (y)
                {
                    case WaitForEndOfFrame _: c.m_wait = Coroutine.Wait.EndOfFrame; return;
                    case AsyncOperation op: c.m_wait = Coroutine.Wait.Operation; return;
                    case Coroutine child:
                        if (child.m_done) continue;
                        (child.m_waiters ??= new List<Coroutine>()).Add(c);
                        c.m_wait = Coroutine.Wait.Child;
                        return;
                    case IEnumerator e:
                        Coroutine nested = StartCoroutine(c.m_owner, e);
                        if (nested == null || nested.m_done) continue;
                        (nested.m_waiters ??= new List<Coroutine>()).Add(c);
                        c.m_waitOn = nested;
                        c.m_wait = Coroutine.Wait.Child;
                        return;
                    default: c.m_wait = Coroutine.Wait.NextFrame; return;
                }
            }
        }

        // For the stand-ins whose operations work in the background (AssetBundle's async loads): the
        // work runs in the next frame, when coroutines resume, and then the operation completes.
        internal static void CompleteInNextFrame(AsyncOperation op, Action work)
        {
            var c = new Coroutine { m_routine = RunLater(op, work) };
            s_coroutines.Add(c);
            Step(c);
        }

        static IEnumerator RunLater(AsyncOperation op, Action work)
        {
            yield return null;
            try { work(); } finally { op.Complete(); }
        }

        // A coroutine that ends resumes those waiting on it at once; a stopped one does not.
        static void Finish(Coroutine c)
        {
            c.m_done = true;
            if (c.m_waiters == null) return;
            foreach (var w in c.m_waiters)
                if (!w.m_done && w.m_wait == Coroutine.Wait.Child && w.m_waitOn == c) Step(w);
        }

        static void ResumeCoroutines(bool endOfFrame)
        {
            int tick = ++s_tick;
            foreach (var c in s_coroutines.ToArray())
            {
                if (c.m_done || c.m_tick >= tick) continue;
                bool go = endOfFrame ? c.m_wait == Coroutine.Wait.EndOfFrame : c.m_wait switch
                {
                    Coroutine.Wait.NextFrame => c.m_tick < s_frameTick,
                    Coroutine.Wait.Operation => ((AsyncOperation)c.m_waitOn).isDone,
                    _ => false
                };
                if (go) Step(c);
            }
            if (endOfFrame) s_coroutines.RemoveAll(c => c.m_done);
        }
    }
}
