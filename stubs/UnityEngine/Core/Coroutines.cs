// Stand-in for Unity's coroutine scheduler and yield instructions (Unity engine): Coroutine, YieldInstruction,
// WaitForSeconds(Realtime), WaitForEndOfFrame, WaitForFixedUpdate, WaitUntil/WaitWhile, CustomYieldInstruction, AsyncOperation.
// Nested IEnumerators run to completion before the outer one resumes.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_owner;
        internal readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
        internal IEnumerator m_root;
        internal string m_methodName;
        internal object m_wait;          // what the top routine yielded
        internal float m_resumeTime;     // for WaitForSeconds (scaled or real time)
        internal bool m_realtime;
        internal int m_waitFrame;        // frame in which the wait began
        internal bool m_done;

        internal Coroutine() { }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        float m_waitUntil;
        public float waitTime { get; set; }
        public WaitForSecondsRealtime(float time) { waitTime = time; m_waitUntil = Time.realtimeSinceStartup + time; }
        public override bool keepWaiting { get { return Time.realtimeSinceStartup < m_waitUntil; } }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> m_predicate;
        public WaitUntil(Func<bool> predicate) { m_predicate = predicate; }
        public override bool keepWaiting { get { return !m_predicate(); } }
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> m_predicate;
        public WaitWhile(Func<bool> predicate) { m_predicate = predicate; }
        public override bool keepWaiting { get { return m_predicate(); } }
    }

    /// <summary>An operation finishing over time; stand-ins complete it through <see cref="Finish"/>.</summary>
    public class AsyncOperation : YieldInstruction
    {
        bool m_isDone;
        float m_progress;
        Action<AsyncOperation> m_completed;

        public bool isDone { get { return IsDoneNow(); } }
        public float progress { get { return isDone ? 1f : m_progress; } protected internal set { m_progress = value; } }
        public int priority { get; set; }
        public bool allowSceneActivation { get; set; } = true;

        public event Action<AsyncOperation> completed
        {
            add { if (isDone) value(this); else m_completed += value; }
            remove { m_completed -= value; }
        }

        protected virtual bool IsDoneNow() { return m_isDone; }

        protected internal void Finish()
        {
            if (m_isDone) return;
            m_isDone = true;
            m_progress = 1f;
            var c = m_completed;
            m_completed = null;
            if (c != null) c(this);
        }

        internal static AsyncOperation Done() { var op = new AsyncOperation(); op.Finish(); return op; }
    }

    internal static class Coroutines
    {
        static readonly List<Coroutine> s_running = new List<Coroutine>();

        internal static int Count { get { return s_running.Count; } }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { m_owner = owner, m_root = routine };
            c.m_stack.Push(routine);
            s_running.Add(c);
            Step(c);
            return c;
        }

        /// <summary>Runs the coroutine until its next wait (or its end).</summary>
        static void Step(Coroutine c)
        {
            while (!c.m_done)
            {
                if (c.m_stack.Count == 0) { Complete(c); return; }
                var top = c.m_stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e, c.m_owner);
                    Complete(c);
                    return;
                }
                if (c.m_done) return;
                if (!more) { c.m_stack.Pop(); continue; }
                var y = top.Current;
                c.m_waitFrame = Time.frameCount;
                if (y is CustomYieldInstruction)
                {
                    if (!((CustomYieldInstruction)y).keepWaiting) continue;
                    c.m_wait = y; return;
                }
                if (y is IEnumerator) { c.m_stack.Push((IEnumerator)y); continue; }
                if (y is WaitForSeconds)
                {
                    c.m_wait = y; c.m_realtime = false;
                    c.m_resumeTime = Time.time + ((WaitForSeconds)y).m_Seconds;
                    return;
                }
                if (y is Coroutine && ((Coroutine)y).m_done) { c.m_wait = null; return; }
                c.m_wait = y;
                return;
            }
        }

        static void Complete(Coroutine c)
        {
            c.m_done = true;
            c.m_stack.Clear();
            s_running.Remove(c);
        }

        static bool Ready(Coroutine c, bool endOfFrame)
        {
            var w = c.m_wait;
            if (w is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame || c.m_waitFrame == Time.frameCount) return false;
            if (w == null || w is WaitForFixedUpdate) return true;
            if (w is WaitForSeconds) return Time.time >= c.m_resumeTime;
            if (w is CustomYieldInstruction) return !((CustomYieldInstruction)w).keepWaiting;
            if (w is AsyncOperation) return ((AsyncOperation)w).isDone;
            if (w is Coroutine) return ((Coroutine)w).m_done;
            return true;
        }

        /// <summary>Resumes the coroutines whose wait is over: after Update (endOfFrame false) or at the end of the frame.</summary>
        internal static void Resume(bool endOfFrame)
        {
            foreach (var c in s_running.ToArray())
            {
                if (c.m_done) continue;
                if (c.m_owner == null || c.m_owner.m_destroyed) { Complete(c); continue; }
                if (!Ready(c, endOfFrame)) continue;
                c.m_wait = null;
                Step(c);
            }
        }

        internal static void Stop(Coroutine c) { if (!c.m_done) Complete(c); }

        internal static void Stop(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (var c in s_running.ToArray())
                if (c.m_owner == owner && c.m_root == routine) Complete(c);
        }

        internal static void Stop(MonoBehaviour owner, string methodName)
        {
            foreach (var c in s_running.ToArray())
                if (c.m_owner == owner && c.m_methodName == methodName) Complete(c);
        }

        internal static void StopAll(MonoBehaviour owner)
        {
            foreach (var c in s_running.ToArray())
                if (ReferenceEquals(c.m_owner, owner)) Complete(c);
        }

        internal static void Clear() { s_running.Clear(); }
    }
}
