/*
 * Keeps a summon's armor value in sync and plays feedback when it changes. ExecuteImmediate and
 * StopImmediate both store the event's after-value in the summon's synchronized board state, but
 * only ExecuteImmediate logs when that state is missing. CreateScriptContext finds the fight
 * object with armor and wraps it in an iso-object context if it is an IsoObject. Execute and Stop
 * read the iso-object context stored for the event on the context stack. They pick a bonus or
 * malus effect script from the sign of the change and animate the armor to the new value before
 * handing over to the base class.
 */
using System.Collections;
using Pelnerix.OMG.Core;
using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class ArmorGainedExecutor : EventExecutor<ArmorGainedEvent>
    {
        private static readonly ArmorGainedExecutor m_instance = new ArmorGainedExecutor();
        public static ArmorGainedExecutor Instance
        {
            get
            {
                return m_instance;
            }
        }

        protected override void ExecuteImmediate(ArmorGainedEvent evt, GameEvent parent)
        {
            SummonSynchronizedState sss = OmgMain.BoardSynchronizedState.Get<SummonSynchronizedState>(evt.ConcernedFightObject);
            if (sss != null)
            {
                sss.armor = evt.Value.ValueAfter;
            }
            else
            {
                Debug.LogError("ArmorGainedExecutor: could not find SummonSynchronizedState #" + evt.ConcernedFightObject);
            }
            base.ExecuteImmediate(evt, parent);
        }

        /// <summary>
        /// Stopping still writes ValueAfter, so the synchronized armor ends at the event's final
        /// value whether the event plays fully or is stopped.
        /// </summary>
        protected override void StopImmediate(ArmorGainedEvent evt, GameEvent parent)
        {
            SummonSynchronizedState sss = OmgMain.BoardSynchronizedState.Get<SummonSynchronizedState>(evt.ConcernedFightObject);
            if (sss != null)
            {
                sss.armor = evt.Value.ValueAfter;
            }
            base.StopImmediate(evt, parent);
        }

        protected override ScriptContext CreateScriptContext(ArmorGainedEvent evt)
        {
            var foOpt = OmgMain.GetFightObject<WithArmor>(evt.ConcernedFightObject);
            if (foOpt.HasValue)
            {
                // A WithArmor object that is not an IsoObject cannot be wrapped, so it falls
                // through to the warning and a null context.
                var io = foOpt.Value as IsoObject;
                if (null != io)
                {
                    return new ScriptContextIsoObject(evt, io);
                }
            }
            Debug.LogWarning("ArmorGainedExecutor: Could not find IsoObject<WithArmor> " + evt.ConcernedFightObject + ".");
            return null;
        }

        protected override IEnumerator Execute(ArmorGainedEvent evt, GameEvent parent)
        {
            ValueModif evtValue = evt.Value;
            // Example: ValueBefore 4 and ValueAfter 1 give -3, which selects ArmorMalus; going
            // from 1 to 4 gives +3 and ArmorBonus.
            int modification = evtValue.ValueAfter - evtValue.ValueBefore;
            if (modification == 0)
            {
                // A zero change ends the coroutine at once, so no effect, no animation and no
                // base.Execute run for this event.
                yield break;
            }

            ScriptContextIsoObject context = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
            if (context != null)
            {
                FightObjectEventEffect fxEffect = modification < 0 ? FightObjectEventEffect.ArmorMalus : FightObjectEventEffect.ArmorBonus;
                ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(fxEffect); 
                if (null != script)
                {
                    yield return OmgMain.ScriptManager.ExecuteScript(script, context);
                }

                // The context target is cast back to WithArmor, and the armor animation starts
                // only after the effect script has finished.
                WithArmor fightObject = (WithArmor)context.target;
                if (fightObject != null)
                {
                    yield return fightObject.AnimateArmor(evtValue.ValueAfter);
                }
            }
            yield return base.Execute(evt, parent);
        }

        protected override IEnumerator Stop(ArmorGainedEvent evt, GameEvent parent)
        {
            ScriptContextIsoObject context = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
            if (context != null)
            {
                WithArmor fightObject = (WithArmor)context.target;
                if (fightObject != null)
                {
                    int valueAfter = evt.Value.ValueAfter;
                    // Stop compares against the armor the object currently shows instead of
                    // ValueBefore, so it plays an effect only when the display lags. Showing 2
                    // with ValueAfter 5 gives +3 and a bonus; showing 5 gives 0 and nothing plays.
                    int modification = valueAfter - fightObject.Armor;
                    if (modification != 0)
                    {
                        FightObjectEventEffect fxEffect = modification < 0 ? FightObjectEventEffect.ArmorMalus : FightObjectEventEffect.ArmorBonus;
                        ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(fxEffect);
                        if (null != script)
                        {
                            yield return OmgMain.ScriptManager.ExecuteScript(script, context);
                        }
                        yield return fightObject.AnimateArmor(valueAfter);
                    }
                }
            }

            yield return base.Stop(evt, parent);
        }
    }
}
