using System.Collections;
using Pelnerix.Core;

namespace Assets.Code.Core.FSM
{
    /// <summary>
    /// A state of a SubStateMachine; its Terminate gets the next state, or null when the machine
    /// stops.
    /// </summary>
    public abstract class SubStateBehaviour<T> : StateBehaviour<T> where T : SubStateBehaviour<T>
    {
        public SubStateMachine<T> SubStateMachine
        {
            get { return StateMachine as SubStateMachine<T>; }
        }

        protected virtual IEnumerator Terminate(bool transition, T nextState)
        {
            yield break;
        }

        protected sealed override IEnumerator Terminate(bool transition, Option<T> nextState)
        {
            return Terminate(transition, nextState.HasValue ? nextState.Value : null);
        }
    }
}
