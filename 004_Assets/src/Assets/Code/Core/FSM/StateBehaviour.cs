using System;
using System.Collections;
using Pelnerix.Core;
using UnityEngine;

namespace Assets.Code.Core.FSM
{
    /// <summary>
    /// A state of a StateMachine. Enter runs when the state becomes active, Terminate when it is
    /// left (nextState is None when the machine stops).
    /// </summary>
    public abstract partial class StateBehaviour<T> : MonoBehaviour where T : StateBehaviour<T>
    {
        public StateMachine<T> StateMachine { get; internal set; }

        public virtual IEnumerator Enter()
        {
            yield break;
        }

        protected virtual IEnumerator Terminate(bool transition, Option<T> nextState)
        {
            yield break;
        }

        internal IEnumerator TerminateState(bool transition, Option<T> nextState)
        {
            return Terminate(transition, nextState);
        }

        /// <summary>
        /// Leaves a state that is driven by hand, outside any machine.
        /// </summary>
        public IEnumerator Exit()
        {
            return Terminate(true, Option.None<T>());
        }

        public S Goto<S>() where S : T
        {
            return StateMachine.Goto<S>();
        }

        public static void Dispose<F>(ref F frame) where F : class, IDisposable
        {
            if (frame != null)
            {
                frame.Dispose();
                frame = null;
            }
        }
    }
}
