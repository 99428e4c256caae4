/*
 * Applies a DamageEvent in two passes: ExecuteImmediate writes the new armor and life onto the
 * synchronized board state, and the Execute coroutine updates the matching view object on the
 * board. CreateScriptContext pairs the damaged object with its damager, if any, in a
 * ScriptContextDamage, and Execute reads that context back from ContextStack. Execute runs, in
 * order, the OnBeforeDamage handlers, the view update, the OnAfterDamage handlers and finally the
 * base execution. Summons carry armor and life; Dofus objects carry only life.
 */
using System;
using System.Collections;
using UnityEngine;

using Pelnerix.OMG.Games.Data.Events;

using Assets.Code.Game.Main;


using static Assets.Code.Game.Events.GameEventLogicExecutor;
namespace Assets.Code.Game.Events
{
    public class DamageExecutor : EventExecutor<DamageEvent>
    {
        /// <summary>
        /// Handlers are awaited through RunHandlers before the view shows the new values, so on
        /// screen the object still has its old armor and life while they run.
        /// </summary>
        public event Func<DamageEvent, IEnumerator> OnBeforeDamage;
        /// <summary>
        /// Awaited after the view update and before base.Execute.
        /// </summary>
        public event Func<DamageEvent, IEnumerator> OnAfterDamage;

        /// <summary>
        /// Shared instance created eagerly; the public constructor still allows separate instances,
        /// each with its own handler lists.
        /// </summary>
        private static readonly DamageExecutor m_instance = new DamageExecutor();

        public static DamageExecutor Instance { get { return m_instance; } }
        public DamageExecutor()
        {
        }
        #region setter
        protected override void ExecuteImmediate(DamageEvent evt, GameEvent parent)
        {
            // Summon and Dofus states are told apart by type test. Any other state type, or a
            // missing state, only logs an error, and base.ExecuteImmediate still runs.
            FightObjectSynchronizedState concernedFightObject = OmgMain.BoardSynchronizedState.Get(evt.ConcernedFightObject);

            SummonSynchronizedState summonState = concernedFightObject as SummonSynchronizedState;
            if (summonState != null)
            {
                // Only ValueAfter is used here; the before values of ArmorLoss and LifeLoss are
                // ignored.
                summonState.armor = evt.ArmorLoss.ValueAfter;
                summonState.life = evt.LifeLoss.ValueAfter;
            }
            else
            {
                DofusSynchronizedState dofusState = concernedFightObject as DofusSynchronizedState;
                if (dofusState != null)
                {
                    dofusState.life = evt.LifeLoss.ValueAfter;
                }
                else
                {
                    Debug.LogError("DamageExecutor: could not find a SummonSynchronizedState or DofusSynchronizedState #" + evt.ConcernedFightObject);
                }
            }

            base.ExecuteImmediate(evt, parent);
        }

        #endregion

        protected override ScriptContext CreateScriptContext(DamageEvent evt)
        {
            var board = OmgMain.Playground.Board;
            var fightObject = board.GetFightObject(evt.ConcernedFightObject);
            if (fightObject != null)
            {
                // -1 marks damage with no damager, which gives a context with a null source.
                if (evt.Damager != -1)
                {
                    var damagerFightObject = board.GetFightObject(evt.Damager);
                    // A damager missing from the board does not stop the context from being built;
                    // it is built with a null damager. A warning is logged only when the id is not
                    // a Fighter either and its state is missing or not flagged removed, so a
                    // removed damager logs nothing.
                    if (damagerFightObject == null)
                    {
                        var fighter = OmgMain.GetFighter<Fighter>(evt.Damager);
                        if (!fighter.HasValue)
                        {
                            var state = OmgMain.BoardSynchronizedState.Get(evt.Damager);
                            if (state == null)
                            {
                                Debug.LogWarning("DamageExecutor: Could not find source FightObject " + evt.Damager + ".");
                            }
                            else if (!state.isRemoved)
                            {
                                Debug.LogWarning("DamageExecutor: Could not find source FightObject " + evt.Damager + " which is not removed.");
                            }
                        }
                    }
                    return new ScriptContextDamage(evt, fightObject, damagerFightObject);
                }

                return new ScriptContextDamage(evt, fightObject, null);
            }
            // Without the damaged object, no context is built.
            Debug.LogError("DamageExecutor: Could not find FightObject " + evt.ConcernedFightObject + ".");
            return null;
        }

        protected override IEnumerator Execute(DamageEvent evt, GameEvent parent)
        {
            if (OnBeforeDamage != null)
            {
                yield return RunHandlers(OnBeforeDamage, evt);
            }

            var scriptContext = ContextStack.Get<ScriptContextDamage>(evt);
            if (scriptContext != null)
            {
                var fightObject = scriptContext.isoObject;

                var summon = fightObject as SummonController;
                if (summon != null)
                {
                    // Silent events and reconnection replay jump straight to the final values,
                    // with no hit script and no animation.
                    if (evt.Silent || ScriptManager.Reconnection)
                    {
                        summon.Armor = evt.ArmorLoss.ValueAfter;
                        summon.Life = evt.LifeLoss.ValueAfter;
                    }
                    else
                    {
                        // Inside a FightAttackEvent the hit script is not played here; only the
                        // armor and life animations run.
                        if (!(parent is FightAttackEvent))
                        {
                            var hitScript = OmgMain.FightObjectScriptDictionary.Get(FightObjectEventScript.SummonHit);
                            if (null != hitScript)
                            {
                                yield return OmgMain.ScriptManager.ExecuteScript(hitScript, scriptContext);
                            }
                        }

                        // Armor animates fully before life starts, because each coroutine is
                        // awaited in turn.
                        yield return summon.AnimateArmor(evt.ArmorLoss.ValueAfter);
                        yield return summon.AnimateLife(evt.LifeLoss.ValueAfter);
                    }
                }
                else
                {
                    var dofus = fightObject as DofusView;
                    if (dofus != null)
                    {
                        if (evt.Silent || ScriptManager.Reconnection)
                        {
                            dofus.Life = evt.LifeLoss.ValueAfter;
                        }
                        else
                        {
                            if (!(parent is FightAttackEvent))
                            {
                                var hitScript = OmgMain.FightObjectScriptDictionary.Get(FightObjectEventScript.DofusHit);
                                if (null != hitScript)
                                {
                                    yield return OmgMain.ScriptManager.ExecuteScript(hitScript, scriptContext);
                                }
                            }

                            yield return dofus.AnimateLife(evt.LifeLoss.ValueAfter);
                        }
                    }
                }
            }

            if (OnAfterDamage != null)
            {
                yield return RunHandlers(OnAfterDamage, evt);
            }

            yield return base.Execute(evt, parent);
        }
    }
}
