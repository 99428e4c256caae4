/*
 * Runs queued coroutines strictly one at a time on this MonoBehaviour. Add wraps each enumerator
 * in an ActionCoroutine and puts it in either the priority queue or the normal queue. Whenever
 * nothing is running, Update starts the next item, draining the priority queue first, and it drops
 * the current item once Terminated is set. ActionCoroutine steps the wrapped enumerator itself, so
 * cancelling or an exception ends it without stalling the queue.
 */
namespace Assets.Code.Core
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;

    public class Sequencer : MonoBehaviour
    {
        private ActionCoroutine m_currentAction;

        private readonly Queue<ActionCoroutine> m_priorityActions = new Queue<ActionCoroutine>();
        private readonly Queue<ActionCoroutine> m_actions = new Queue<ActionCoroutine>();

        private void Update()
        {
            var count = m_actions.Count;
            var prioritiCount = m_priorityActions.Count;
            if (m_currentAction == null && (count > 0 || prioritiCount > 0))
            {
                if (prioritiCount > 0)
                {
                    m_currentAction = m_priorityActions.Dequeue();
                }
                else
                {
                    m_currentAction = m_actions.Dequeue();
                }

                // StartCoroutine runs Execute up to its first yield right away. An action with no
                // steps is therefore already terminated at the check below and is cleared in this
                // same frame, and the next one starts on the following Update.
                StartCoroutine(m_currentAction.Execute());
            }

            if (m_currentAction != null && m_currentAction.Terminated)
            {
                m_currentAction = null;
            }
        }

        /// <summary>
        /// Returns a callback instead of queuing anything. Each call to that callback builds a new
        /// enumerator from its argument and queues it at normal priority.
        /// </summary>
        public Action<T> Enqueue<T>(Func<T, IEnumerator> action)
        {
            return msg => Enqueue(action(msg));
        }

        public ActionCoroutine Enqueue(IEnumerator action)
        {
            return Add(action, false);
        }
        /// <summary>
        /// immediate only moves the action ahead of waiting normal actions. It never interrupts the
        /// one already running.
        /// </summary>
        public ActionCoroutine Add(IEnumerator action, bool immediate = false)
        {
            var actionCoroutine = new ActionCoroutine(action);
            if (immediate)
            {
                m_priorityActions.Enqueue(actionCoroutine);
            }
            else
            {
                m_actions.Enqueue(actionCoroutine);
            }
            return actionCoroutine;
        }

        public class ActionCoroutine
        {
            private readonly IEnumerator m_action;
            private bool m_terminated;
            private bool m_canceled;

            public ActionCoroutine(IEnumerator action)
            {
                m_action = action;
            }

            public bool Terminated
            {
                get { return m_terminated; }
            }

            public bool Cancelled
            {
                get { return m_canceled; }
            }

            /// <summary>
            /// Only sets a flag that Execute reads before each step. A step already yielded still
            /// finishes, and Terminated becomes true once Execute next loops.
            /// </summary>
            public void Cancel()
            {
                m_canceled = true;
            }

            public IEnumerator Execute()
            {
                while (!m_canceled && TryMoveNext(m_action))
                {
                    yield return m_action.Current;
                }

                m_terminated = true;
            }

            /// <summary>
            /// An exception is logged and treated as the end of the action, so Terminated is still
            /// set and the sequencer moves on.
            /// </summary>
            static bool TryMoveNext(IEnumerator action)
            {
                try
                {
                    return action.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                }
                return false;
            }

            public override string ToString()
            {
                return string.Format("Action: {0}", m_action);
            }
        }
    }
}
