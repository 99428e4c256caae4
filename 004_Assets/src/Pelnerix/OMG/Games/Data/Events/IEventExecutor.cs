using Pelnerix.OMG.Games.Data.Events;
using System.Collections;

namespace Pelnerix.OMG.Games.Data.Events
{
    using ScriptContext = global::ScriptContext;

    /// <summary>
    /// Each call takes the event and its parent, so the parent is available during both execution
    /// and stopping.
    /// </summary>
    public interface IEventExecutor
    {
        /// <summary>
        /// These run without yielding. Execute and Stop below return coroutines that the caller
        /// must step through.
        /// </summary>
        void ExecuteImmediate(GameEvent evt, GameEvent parent);
        void StopImmediate(GameEvent evt, GameEvent parent);

        /// <summary>
        /// Create a script context.
        /// </summary>
        ScriptContext CreateScriptContext(GameEvent evt);

        /// <summary>
        /// Execute an event.
        /// </summary>
        /// <param name="evt">Event to execute.</param>
        IEnumerator Execute(GameEvent evt, GameEvent parent);

        /// <summary>
        /// Stop/Abort an event execution.
        /// </summary>
        IEnumerator Stop(GameEvent evt, GameEvent parent);
    }
}
