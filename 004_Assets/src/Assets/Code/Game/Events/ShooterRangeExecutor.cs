/*
 * Applies shooter-range changes to a summon, first to its synchronized state and then to its
 * visual. Both immediate overrides store either the event's new minimum and maximum range or no
 * range, depending on HasRange. Both coroutine overrides fetch the summon's iso-object context
 * from the shared context stack and play a bonus or malus script when the maximum range changed.
 * They then tell the summon to animate whether it has a range. Execute and Stop run identical
 * steps, each before the base handling.
 */
using System.Collections;
using Pelnerix.Core;
using Pelnerix.OMG.Games.Data.Events;
using Pelnerix.OMG.Games.Summons;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class ShooterRangeExecutor : EventExecutor<ShooterRangeEvent>
    {
        private static readonly ShooterRangeExecutor m_instance = new ShooterRangeExecutor();

        public static ShooterRangeExecutor Instance
        {
            get { return m_instance; }
        }

        protected override void ExecuteImmediate(ShooterRangeEvent evt, GameEvent parent)
        {
            RunImmediate(evt);
            base.ExecuteImmediate(evt, parent);
        }

        protected override void StopImmediate(ShooterRangeEvent evt, GameEvent parent)
        {
            RunImmediate(evt);
            base.StopImmediate(evt, parent);
        }

        protected override ScriptContext CreateScriptContext(ShooterRangeEvent evt)
        {
            // Only a SummonController yields a context; any other object leaves Run without a
            // summon to animate.
            Option<SummonController> summon = OmgMain.GetFightObject<SummonController>(evt.ConcernedFightObject);
            if (summon.HasValue)
            {
                return new ScriptContextIsoObject(evt, summon.Value);
            }

            Debug.LogWarning("ShooterRangeExecutor: Could not find SummonController " + evt.ConcernedFightObject + ".");
            return null;
        }

        protected override IEnumerator Execute(ShooterRangeEvent evt, GameEvent parent)
        {
            yield return Run(evt);
            yield return base.Execute(evt, parent);
        }

        protected override IEnumerator Stop(ShooterRangeEvent evt, GameEvent parent)
        {
            yield return Run(evt);
            yield return base.Stop(evt, parent);
        }

        private static void RunImmediate(ShooterRangeEvent evt)
        {
            SummonSynchronizedState synchronizedState = OmgMain.BoardSynchronizedState.Get<SummonSynchronizedState>(evt.ConcernedFightObject);
            if (synchronizedState != null)
            {
                // Only the after-values are stored, so a minimum of 1 and a maximum of 3 become
                // RangeValue(1, 3). With no range, the option is cleared whatever RangeMin and
                // RangeMax hold.
                if (evt.HasRange)
                {
                    synchronizedState.range = Option.Some(new RangeValue(evt.RangeMin.ValueAfter, evt.RangeMax.ValueAfter));
                }
                else
                {
                    synchronizedState.range = Option.None<RangeValue>();
                }
            }
            else
            {
                Debug.LogError("ShooterRangeExecutor: Could not find SummonSynchronizedState #" + evt.ConcernedFightObject + ".");
            }
        }

        private static IEnumerator Run(ShooterRangeEvent evt)
        {
            ScriptContextIsoObject scriptContext = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
            if (scriptContext != null)
            {
                SummonController summon = (SummonController)scriptContext.isoObject;
                if (null != summon)
                {
                    // Only the maximum decides the effect. Going from 3 to 5 gives +2 and the
                    // bonus script, going from 5 to 3 gives -2 and the malus script, and an
                    // unchanged maximum plays no script even if the minimum changed.
                    int modification = evt.RangeMax.ValueAfter - evt.RangeMax.ValueBefore;
                    if (modification != 0)
                    {
                        FightObjectEventEffect fxEffect = modification < 0 ? FightObjectEventEffect.RangeMalus : FightObjectEventEffect.RangeBonus;
                        ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(fxEffect);
                        if (null != script)
                        {
                            yield return OmgMain.ScriptManager.ExecuteScript(script, scriptContext);
                        }
                    }
                    // The range animation starts after any effect script has finished, and it runs
                    // even when the maximum did not change.
                    summon.AnimateRange(evt.HasRange);
                }
            }
        }
    }
}
