/*
 * Applies a change of damage boost to a fight object's view. CreateScriptContext only succeeds for
 * an object that implements WithDamageBoost and is also an IsoObject. Execute and Stop then read
 * that context back from ContextStack and write the event's ValueAfter onto DamageBoost.
 */
using System.Collections;
using UnityEngine;

using Pelnerix.OMG.Core;
using Pelnerix.OMG.Games.Data.Events;


using static Assets.Code.Game.Events.GameEventLogicExecutor;
namespace Assets.Code.Game.Events
{
    public class DamageGainedExecutor : EventExecutor<DamageGainedEvent>
    {
        private static readonly DamageGainedExecutor m_instance = new DamageGainedExecutor();

        public static DamageGainedExecutor Instance { get { return m_instance; } }

        protected override ScriptContext CreateScriptContext(DamageGainedEvent evt)
        {
            var fightObject = OmgMain.GetFightObject<WithDamageBoost>(evt.ConcernedFightObject);
            if (fightObject.HasValue)
            {
                var gameObject = (fightObject.Value as IsoObject);
                if (null != gameObject)
                {
                    return new ScriptContextIsoObject(evt, gameObject);
                }
            }

            Debug.LogWarning("DamageGainedExecutor: Could not find IsoObject<WithDamageBoost> " + evt.ConcernedFightObject + ".");
            return null;
        }

        protected override IEnumerator Execute(DamageGainedEvent evt, GameEvent parent)
        {
            var evtValue = evt.Value;

            // A zero change ends the coroutine early, for example ValueBefore 2 and ValueAfter 2,
            // so neither the DamageBoost write nor base.Execute runs. A change from 1 to 3 sets
            // DamageBoost to 3.
            var modification = evtValue.ValueAfter - evtValue.ValueBefore;
            if (modification == 0)
            {
                yield break;
            }

            var context = ContextStack.Get<ScriptContextIsoObject>(evt);
            if (context != null)
            {
                // The explicit cast throws if the target does not implement WithDamageBoost; the
                // null check only covers a missing target.
                var fightObject = (WithDamageBoost)context.target;
                if (null != fightObject)
                {
                    fightObject.DamageBoost = evtValue.ValueAfter;
                }
            }

            yield return base.Execute(evt, parent);
        }

        protected override IEnumerator Stop(DamageGainedEvent evt, GameEvent parent)
        {
            // Unlike Execute, Stop has no zero-change check and always reaches base.Stop.
            var context = ContextStack.Get<ScriptContextIsoObject>(evt);
            if (context != null)
            {
                var fightObject = (WithDamageBoost)context.target;
                if (null != fightObject)
                {
                    fightObject.DamageBoost = evt.Value.ValueAfter;
                }
            }

            yield return base.Stop(evt, parent);
        }
    }
}
