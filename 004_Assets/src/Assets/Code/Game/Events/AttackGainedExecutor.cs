/*
 * Tracks a summon's attack value and animates its changes, in the same shape as the armor executor
 * but with two hook events. The immediate phases write the after-value into the summon's
 * synchronized state, and the script context wraps the object only if it is an IsoObject. Execute
 * awaits OnBeforeAttackGain handlers, plays an attack bonus or malus script chosen by the sign of
 * the change, and animates the attack value. It then awaits OnAfterAttackGain handlers before the
 * base step. Stop replays the effect only when the displayed attack differs from the final value.
 */
using System;
using System.Collections;
using Pelnerix.OMG.Core;
using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class AttackGainedExecutor : EventExecutor<AttackGainedEvent>
    {
        private static readonly AttackGainedExecutor m_instance = new AttackGainedExecutor();
        public static AttackGainedExecutor Instance
        {
            get
            {
                return m_instance;
            }
        }

        protected override void ExecuteImmediate(AttackGainedEvent evt, GameEvent parent)
        {
            SummonSynchronizedState sss = OmgMain.BoardSynchronizedState.Get<SummonSynchronizedState>(evt.ConcernedFightObject);
            if (sss != null)
            {
                sss.attack = evt.Value.ValueAfter;
            }
            else
            {
                Debug.LogError("AttackGainedExecutor: could not find SummonSynchronizedState #" + evt.ConcernedFightObject);
            }
            base.ExecuteImmediate(evt, parent);
        }

        /// <summary>
        /// Like ExecuteImmediate it stores ValueAfter, but a missing state is ignored without
        /// logging.
        /// </summary>
        protected override void StopImmediate(AttackGainedEvent evt, GameEvent parent)
        {
            SummonSynchronizedState sss = OmgMain.BoardSynchronizedState.Get<SummonSynchronizedState>(evt.ConcernedFightObject);
            if (sss != null)
            {
                sss.attack = evt.Value.ValueAfter;
            }
            base.StopImmediate(evt, parent);
        }

        protected override ScriptContext CreateScriptContext(AttackGainedEvent evt)
        {
            var foOpt = OmgMain.GetFightObject<WithAttack>(evt.ConcernedFightObject);
            if (foOpt.HasValue)
            {
                // Objects that have attack but are not IsoObjects produce a warning and a null
                // context.
                var io = foOpt.Value as IsoObject;
                if (null != io)
                {
                    return new ScriptContextIsoObject(evt, io);
                }
            }
            Debug.LogWarning("AttackGainedExecutor: Could not find IsoObject<WithAttack> " + evt.ConcernedFightObject + ".");
            return null;
        }

        /// <summary>
        /// Both hooks take the event and return a coroutine that Execute runs through RunHandlers.
        /// The before hook fires even when the change is zero; the after hook fires only when it is
        /// not.
        /// </summary>
        public event Func<AttackGainedEvent, IEnumerator> OnBeforeAttackGain;
        public event Func<AttackGainedEvent, IEnumerator> OnAfterAttackGain;
        protected override IEnumerator Execute(AttackGainedEvent evt, GameEvent parent)
        {
            if (OnBeforeAttackGain != null)
            {
                yield return RunHandlers(OnBeforeAttackGain, evt);
            }

            ValueModif evtValue = evt.Value;
            // Example: attack going from 2 to 5 gives +3 and AttackBonus; going from 5 to 2 gives
            // -3 and AttackMalus.
            int modification = evtValue.ValueAfter - evtValue.ValueBefore;
            if (modification == 0)
            {
                // A zero change ends the coroutine here, skipping the effect, the animation,
                // OnAfterAttackGain and base.Execute.
                yield break;
            }

            ScriptContextIsoObject context = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
            if (context != null)
            {
                FightObjectEventEffect fxEffect = modification < 0 ? FightObjectEventEffect.AttackMalus : FightObjectEventEffect.AttackBonus;
                ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(fxEffect);
                if (null != script)
                {
                    yield return OmgMain.ScriptManager.ExecuteScript(script, context);
                }

                // The effect script runs first, then the attack value animates to ValueAfter, each
                // awaited in turn.
                WithAttack fightObject = (WithAttack)context.target;
                if (fightObject != null)
                {
                    yield return fightObject.AnimateAttack(evtValue.ValueAfter);
                }
            }

            // This runs even when no context was found, so the after-handlers do not depend on the
            // visual steps having played.
            if (OnAfterAttackGain != null)
            {
                yield return RunHandlers(OnAfterAttackGain, evt);
            }
            yield return base.Execute(evt, parent);
        }

        protected override IEnumerator Stop(AttackGainedEvent evt, GameEvent parent)
        {
            ScriptContextIsoObject context = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
            if (context != null)
            {
                WithAttack fightObject = (WithAttack)context.target;
                if (fightObject != null)
                {
                    int valueAfter = evt.Value.ValueAfter;
                    // The difference is measured against the object's current Attack rather than
                    // ValueBefore, so when Attack already equals ValueAfter nothing is replayed.
                    int modification = valueAfter - fightObject.Attack;
                    if (modification != 0)
                    {
                        FightObjectEventEffect fxEffect = modification < 0 ? FightObjectEventEffect.AttackMalus : FightObjectEventEffect.AttackBonus;
                        ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(fxEffect);
                        if (null != script)
                        {
                            yield return OmgMain.ScriptManager.ExecuteScript(script, context);
                        }
                        yield return fightObject.AnimateAttack(valueAfter);
                    }
                }
            }

            yield return base.Stop(evt, parent);
        }
    }
}
