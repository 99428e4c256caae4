/*
 * Shows a summon gaining a triggerable capacity. CreateScriptContext wraps the concerned
 * SummonController in a ScriptContextIsoObject, or returns null when none is found. Execute reads
 * that context back and records the capacity on the summon under the event's unique id. It then
 * maps the trigger type to a matching capacity-added effect and plays that effect's script.
 */
using System.Collections;
using static Pelnerix.OMG.Games.Common;
using Pelnerix.OMG.Games.Data.Events;

namespace Assets.Code.Game.Events
{
    public class NewTriggerableCapacityExecutor : EventExecutor<NewTriggerableCapacityEvent>
    {
        static readonly NewTriggerableCapacityExecutor m_instance = new NewTriggerableCapacityExecutor();
        public static NewTriggerableCapacityExecutor Instance {
            get
            {
                return m_instance;
            }
        }

        #region EXECUTION

        protected override ScriptContext CreateScriptContext(NewTriggerableCapacityEvent evt)
        {
            Pelnerix.Core.Option<SummonController> summon = OmgMain.GetFightObject<SummonController>(evt.ConcernedFightObject);
            if(summon.HasValue)
            {
                return new ScriptContextIsoObject(evt, summon.Value);
            }

            // With no context, Execute records no capacity and plays no script, though it still
            // maps the trigger type.
            return null;
        }

        protected override IEnumerator Execute(NewTriggerableCapacityEvent evt, GameEvent parent)
        {
            FightObjectCapacityEffect capacityEffect;

            // The summon keeps the capacity by its unique id, so its end finds the trigger type.
            ScriptContextIsoObject capacityContext = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
            // The holder stays null when there is no context or its iso object is not a
            // SummonController, and the capacity is then not recorded.
            SummonController capacityHolder = (null != capacityContext) ? capacityContext.isoObject as SummonController : null;
            if (null != capacityHolder)
            {
                capacityHolder.Capacities.Add(evt.UniqueId, evt.TriggerId);
            }

            // Pick script from trigger type:
            switch ((TriggerableCapacityType)evt.TriggerId)
            {
                case TriggerableCapacityType.ON_SOMETHING: capacityEffect = FightObjectCapacityEffect.OtherAdded; break;
                case TriggerableCapacityType.ON_DEATH: capacityEffect = FightObjectCapacityEffect.DeathAdded; break;
                case TriggerableCapacityType.ON_DEATH_BLOW: capacityEffect = FightObjectCapacityEffect.FinishAdded; break;
                case TriggerableCapacityType.ON_HIT: capacityEffect = FightObjectCapacityEffect.CounterAdded; break;
                case TriggerableCapacityType.WHEN_WOUNDED: capacityEffect = FightObjectCapacityEffect.WoundedAdded; break;
                // Any other trigger id ends the coroutine here, after the capacity has been
                // recorded, so base.Execute is not reached.
                default: yield break; // No effect
            }

            ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(capacityEffect);
            if (null != script)
            {
                // The same context is fetched again; when it is null the script is skipped without
                // a warning.
                ScriptContextIsoObject context = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
                if (null != context)
                {
                    yield return OmgMain.ScriptManager.ExecuteScript(script, context);
                }
            }
            else
            {
                // A handled trigger type with no script only logs a warning, and the base step
                // still runs.
                UnityEngine.Debug.LogWarning(string.Format("NewTriggerableCapacityExecutor: no script defined for capacity type {0}.", capacityEffect));
            }

            yield return base.Execute(evt, parent);
        }

        #endregion
    }
}
