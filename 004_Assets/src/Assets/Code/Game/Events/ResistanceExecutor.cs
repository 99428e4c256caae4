/*
 * Keeps a summon's resistance value in step with resistance events and plays a visual script for
 * them. Both immediate overrides write the event's after-value into the synchronized summon state,
 * and log an error if there is none. CreateScriptContext wraps the concerned fight object. The
 * coroutine overrides look that context up again on the context stack and play the
 * resistance-added script on Execute, or the resistance-removed script on Stop, before yielding to
 * the base coroutine.
 */
using System.Collections;
using Assets.Code.Game.Datas.Customisation;
using Pelnerix.Core;
using Pelnerix.OMG.Games.Data.Events;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class ResistanceExecutor : EventExecutor<ResistanceEvent>
    {
        private static readonly ResistanceExecutor m_instance = new ResistanceExecutor();

        public static ResistanceExecutor Instance
        {
            get { return m_instance; }
        }

        protected override void ExecuteImmediate(ResistanceEvent evt, GameEvent parent)
        {
            SummonSynchronizedState synchronizedState = OmgMain.BoardSynchronizedState.Get<SummonSynchronizedState>(evt.ConcernedFightObject);
            if (synchronizedState != null)
            {
                synchronizedState.resistance = evt.Modif.ValueAfter;
            }
            else
            {
                Debug.LogError("ResistanceExecutor: Could not find SummonSynchronizedState #" + evt.ConcernedFightObject + ".");
            }
            base.ExecuteImmediate(evt, parent);
        }

        protected override void StopImmediate(ResistanceEvent evt, GameEvent parent)
        {
            // Stopping writes Modif.ValueAfter, the same value as executing, so after either call
            // the stored resistance equals the after-value.
            SummonSynchronizedState synchronizedState = OmgMain.BoardSynchronizedState.Get<SummonSynchronizedState>(evt.ConcernedFightObject);
            if (synchronizedState != null)
            {
                synchronizedState.resistance = evt.Modif.ValueAfter;
            }
            else
            {
                Debug.LogError("ResistanceExecutor: Could not find SummonSynchronizedState #" + evt.ConcernedFightObject + ".");
            }
            base.StopImmediate(evt, parent);
        }

        /// <summary>
        /// Returns null with a warning when the id does not resolve to a FightObject, which leaves
        /// the coroutines without a context to play scripts on.
        /// </summary>
        protected override ScriptContext CreateScriptContext(ResistanceEvent evt)
        {
            Option<FightObject> fightObject = OmgMain.GetFightObject<FightObject>(evt.ConcernedFightObject);
            if (fightObject.HasValue)
            {
                return new ScriptContextIsoObject(evt, fightObject.Value);
            }
            Debug.LogWarning("ResistanceExecutor: Could not find SummonController " + evt.ConcernedFightObject + ".");
            return null;
        }

        protected override IEnumerator Execute(ResistanceEvent evt, GameEvent parent)
        {
            // The script lookup comes first; when no script is configured, the context stack is
            // not consulted and only the base coroutine runs.
            ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(FightObjectCapacityEffect.ResistanceAdded);
            if (null != script)
            {
                ScriptContextIsoObject context = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
                if (context != null)
                {
                    yield return OmgMain.ScriptManager.ExecuteScript(script, context);
                }
            }
            yield return base.Execute(evt, parent);
        }

        protected override IEnumerator Stop(ResistanceEvent evt, GameEvent parent)
        {
            ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(FightObjectCapacityEffect.ResistanceRemoved);
            if (null != script)
            {
                ScriptContextIsoObject context = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
                if (context != null)
                {
                    yield return OmgMain.ScriptManager.ExecuteScript(script, context);
                }
            }
            yield return base.Stop(evt, parent);
        }
    }
}
