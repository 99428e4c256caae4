/*
 * Ends a triggerable capacity on a summon. CreateScriptContext resolves the summon named by the
 * event into a ScriptContextIsoObject. Execute later fetches that context from
 * GameEventLogicExecutor.ContextStack using the same event, removes the capacity by its unique id
 * and runs the script registered for the matching removal effect. If the summon can't be found, no
 * context is made and Execute goes straight to the base handling. A missing capacity or script
 * only logs a warning.
 */
using System.Collections;
using static Pelnerix.OMG.Games.Common;
using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    /// <summary>
    /// Handle toggable capacities expiration.
    /// </summary>
    public class TriggerableCapacityEndedExecutor : EventExecutor<TriggerableCapacityEndedEvent>
    {
        /// <summary>
        /// Single shared instance exposed through Instance; the class keeps no per-event fields, so
        /// one instance serves every event.
        /// </summary>
        private static readonly TriggerableCapacityEndedExecutor m_instance = new TriggerableCapacityEndedExecutor();
        public static TriggerableCapacityEndedExecutor Instance { get { return m_instance; } }

        /// <summary>
        /// Returns null with a warning when no SummonController matches the event's fight object
        /// id.
        /// </summary>
        protected override ScriptContext CreateScriptContext(TriggerableCapacityEndedEvent evt)
        {
            var fightObject = OmgMain.GetFightObject<SummonController>(evt.ConcernedFightObject);
            if (fightObject.HasValue)
            {
                return new ScriptContextIsoObject(evt, fightObject.Value);
            }

            Debug.LogWarning("TriggerableCapacityEndedExecutor: Could not find SummonController " + evt.ConcernedFightObject + ".");
            return null;
        }

        protected override IEnumerator Execute(TriggerableCapacityEndedEvent evt, GameEvent parent)
        {
            var context = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
            if (context != null)
            {
                var summon = (SummonController)context.isoObject;
                TriggerableCapacityType capacityType;
                // The type must be read before Remove below, because it selects the removal effect
                // after the capacity is gone.
                if (summon.Capacities.TryGetCapacityType(evt.UniqueId, out capacityType))
                {
                    summon.Capacities.Remove(evt.UniqueId);
                    FightObjectCapacityEffect capacityEffect;
                    switch (capacityType)
                    {
                        case TriggerableCapacityType.ON_SOMETHING:
                            capacityEffect = FightObjectCapacityEffect.OtherRemoved;
                            break;
                        case TriggerableCapacityType.ON_DEATH:
                            capacityEffect = FightObjectCapacityEffect.DeathRemoved;
                            break;
                        case TriggerableCapacityType.ON_DEATH_BLOW:
                            capacityEffect = FightObjectCapacityEffect.FinishRemoved;
                            break;
                        case TriggerableCapacityType.ON_HIT:
                            capacityEffect = FightObjectCapacityEffect.CounterRemoved;
                            break;
                        case TriggerableCapacityType.WHEN_WOUNDED:
                            capacityEffect = FightObjectCapacityEffect.WoundedRemoved;
                            break;
                        default:
                            // A type outside these five ends the coroutine here, so neither a
                            // script nor base.Execute runs.
                            yield break;
                    }

                    var script = OmgMain.FightObjectScriptDictionary.Get(capacityEffect);
                    if(null != script)
                        yield return OmgMain.ScriptManager.ExecuteScript(script, context);
                    else
                        Debug.LogWarning("TriggerableCapacityEndedExecutor: no script defined for capacity type " + capacityType + ".");
                }
                else
                    Debug.LogWarning("TriggerableCapacityEndedExecutor: could not find capacity #" + evt.UniqueId + " on summon named '" + summon + "'.");
            }

            // Reached on every other path, including a missing context, capacity or script.
            yield return base.Execute(evt, parent);
        }
    }
}
