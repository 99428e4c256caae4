/*
 * Handles fight-started events through one shared instance created in a static field, which builds
 * a ScriptContext around each event. A nested helper runs a script coroutine and counts how many
 * of its runs are in progress. Before handing the script to the script manager, it pushes the
 * context and event onto the shared context stack.
 */
using Pelnerix.OMG.Games.Data.Events;
using System;
using System.Collections;

namespace Assets.Code.Game.Events
{
    public class FightStartedExecutor : EventExecutor<FightStartedEvent>
    {
        public event Func<FightStartedEvent, IEnumerator> OnFightStart;

        protected class CoroutineExecutor
        {
            protected int m_counter;

            public bool running { get { return m_counter > 0; } }

            public IEnumerator ExecuteScript(ScriptSequence script, ScriptContext context, FightStartedEvent evt)
            {
                // The counter rises before the script starts and falls once it completes, so
                // running reports true for that whole time.
                m_counter++;
                
                GameEventLogicExecutor.ContextStack.Push(context, evt);
                
                yield return OmgMain.ScriptManager.ExecuteScript(script, context);
                m_counter--;
            }
        }

        private static readonly FightStartedExecutor m_instance = new FightStartedExecutor();
        public static FightStartedExecutor Instance { get { return m_instance; } }

        protected override ScriptContext CreateScriptContext(FightStartedEvent evt)
        {
            return new ScriptContext(evt);
        }
    }
}
