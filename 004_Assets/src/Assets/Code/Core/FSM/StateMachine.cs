using System.Collections;
using Pelnerix.Core;
using UnityEngine;

namespace Assets.Code.Core.FSM
{
    /// <summary>
    /// A state machine whose states are components, each on its own child GameObject.
    /// Goto creates the next state and makes it current at once; the change itself (the old
    /// state's Terminate, then the new state's Enter) runs from the next frame on, one Terminate at
    /// a time, so the caller can still set up the returned state before it is entered.
    /// </summary>
    public abstract class StateMachine<T> : MonoBehaviour where T : StateBehaviour<T>
    {
        private T m_currentState;
        private T m_activeState;
        private bool m_busy;

        /// <summary>
        /// The state of the last Goto, even while the change to it is still running.
        /// </summary>
        public T CurrentState
        {
            get { return m_currentState; }
        }

        public virtual S Goto<S>() where S : T
        {
            var go = new GameObject(typeof(S).Name);
            go.transform.SetParent(transform, false);
            S state = go.AddComponent<S>();
            state.StateMachine = this;
            m_currentState = state;
            StartCoroutine(Change(state));
            return state;
        }

        private IEnumerator Change(T next)
        {
            yield return null;
            while (m_busy)
            {
                yield return null;
            }

            // A later Goto (or Terminate) replaced this state before it was entered.
            if (next != m_currentState)
            {
                Destroy(next.gameObject);
                yield break;
            }

            m_busy = true;
            if (m_activeState != null)
            {
                yield return m_activeState.TerminateState(true, Option.Some(next)).SafeExecute();
                Destroy(m_activeState.gameObject);
            }
            m_activeState = next;
            m_busy = false;

            // Enter runs on the state itself: the machine does not wait for it, and a state left
            // while entering stops entering.
            next.StartCoroutine(next.Enter());
        }

        /// <summary>
        /// Waits for a running or pending change (the state of the last Goto entered), then
        /// terminates the current state; the machine is then empty.
        /// </summary>
        public IEnumerator Terminate(bool transition)
        {
            while (m_busy || m_currentState != m_activeState)
            {
                yield return null;
            }

            m_busy = true;
            T state = m_activeState;
            m_activeState = null;
            m_currentState = null;
            if (state != null)
            {
                yield return state.TerminateState(transition, Option.None<T>()).SafeExecute();
                Destroy(state.gameObject);
            }
            m_busy = false;
        }
    }
}
