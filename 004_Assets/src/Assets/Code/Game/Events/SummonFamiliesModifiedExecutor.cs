/*
 * Adds a summon family to a fight object or removes one from it, with Stop undoing what Execute
 * did. The immediate overrides edit the synchronized summon state, and the coroutine overrides
 * edit the SummonController found through the context stack. In both pairs the Execute side
 * applies the event's Added flag as given and the Stop side applies its opposite. No scripts are
 * played, and the coroutine overrides return the base coroutine directly.
 */
using System.Collections;
using Pelnerix.OMG.Games.Data.Events;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class SummonFamiliesModifiedExecutor : EventExecutor<SummonFamiliesModifiedEvent>
    {
        private static readonly SummonFamiliesModifiedExecutor m_instance = new SummonFamiliesModifiedExecutor();

        public static SummonFamiliesModifiedExecutor Instance
        {
            get { return m_instance; }
        }

        protected override void ExecuteImmediate(SummonFamiliesModifiedEvent evt, GameEvent parent)
        {
            SummonSynchronizedState synchronizedState = OmgMain.BoardSynchronizedState.Get<SummonSynchronizedState>(evt.ConcernedFightObject);
            if (synchronizedState != null)
            {
                // When Added is true the family id, cast to SummonFamily, is added; when it is
                // false that family is removed.
                if (evt.Added)
                {
                    synchronizedState.AddFamily((SummonFamily)evt.FamilyId);
                }
                else
                {
                    synchronizedState.RemoveFamily((SummonFamily)evt.FamilyId);
                }
            }
            else
            {
                // A missing state is only logged at normal level, and the base handling still
                // runs.
                Debug.Log("SummonFamiliesModifiedExecutor: Could not find SummonSynchronizedState #" + evt.ConcernedFightObject);
            }

            base.ExecuteImmediate(evt, parent);
        }

        protected override void StopImmediate(SummonFamiliesModifiedEvent evt, GameEvent parent)
        {
            SummonSynchronizedState synchronizedState = OmgMain.BoardSynchronizedState.Get<SummonSynchronizedState>(evt.ConcernedFightObject);
            if (synchronizedState != null)
            {
                // Reverses ExecuteImmediate: an event with Added true adds the family on execute
                // and removes it on stop.
                if (evt.Added)
                {
                    synchronizedState.RemoveFamily((SummonFamily)evt.FamilyId);
                }
                else
                {
                    synchronizedState.AddFamily((SummonFamily)evt.FamilyId);
                }
            }
            else
            {
                Debug.Log("SummonFamiliesModifiedExecutor: Could not find SummonSynchronizedState #" + evt.ConcernedFightObject);
            }

            base.StopImmediate(evt, parent);
        }

        protected override ScriptContext CreateScriptContext(SummonFamiliesModifiedEvent evt)
        {
            // Looks the object up directly on the board. A null result means no context is
            // created, and the coroutines then skip the summon change.
            FightObject fightObj = OmgMain.Playground.Board.GetFightObject(evt.ConcernedFightObject);
            if (null != fightObj)
            {
                return new ScriptContextIsoObject(evt, fightObj);
            }

            Debug.LogError("SummonFamiliesModifiedExecutor: Could not find FightObject " + evt.ConcernedFightObject + ".");
            return null;
        }

        /// <summary>
        /// Execute is not an iterator, so the SummonController change happens when Execute is
        /// called, before the base coroutine is stepped.
        /// </summary>
        protected override IEnumerator Execute(SummonFamiliesModifiedEvent evt, GameEvent parent)
        {
            ScriptContextIsoObject context = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
            if (context != null)
            {
                // The as-cast leaves fight objects that are not summons untouched.
                SummonController isoObject = context.isoObject as SummonController;
                if (null != isoObject)
                {
                    if (evt.Added)
                    {
                        isoObject.AddFamily((SummonFamily)evt.FamilyId);
                    }
                    else
                    {
                        isoObject.RemoveFamily((SummonFamily)evt.FamilyId);
                    }
                }
            }
            return base.Execute(evt, parent);
        }

        /// <summary>
        /// Mirrors Execute with the flag inverted, and is also applied at call time.
        /// </summary>
        protected override IEnumerator Stop(SummonFamiliesModifiedEvent evt, GameEvent parent)
        {
            ScriptContextIsoObject context = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
            if (context != null)
            {
                SummonController isoObject = context.isoObject as SummonController;
                if (null != isoObject)
                {
                    if (evt.Added)
                    {
                        isoObject.RemoveFamily((SummonFamily)evt.FamilyId);
                    }
                    else
                    {
                        isoObject.AddFamily((SummonFamily)evt.FamilyId);
                    }
                }
            }
            return base.Stop(evt, parent);
        }
    }
}
