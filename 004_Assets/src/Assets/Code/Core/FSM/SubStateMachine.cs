using System.Collections;

namespace Assets.Code.Core.FSM
{
    /// <summary>
    /// A state machine that lives inside a state. Terminate stops its current state and removes the
    /// machine component.
    /// </summary>
    public abstract class SubStateMachine<T> : StateMachine<T> where T : SubStateBehaviour<T>
    {
        public IEnumerator Terminate()
        {
            yield return Terminate(true);
            Destroy(this);
        }

        protected virtual void OnDestroy()
        {
        }
    }
}
