/*
 * Removes a fight object from play. ExecuteImmediate drops it from the synchronized board state.
 * Execute, wrapped by the OnBeforeObjectRemoved and OnAfterObjectRemoved handler coroutines, picks
 * a removal path from the object's concrete type. Summons and AOEs play a script chosen from the
 * kill flag and the parent event and are then taken off the board, while a Dofus is marked dead
 * and plays its destruction script. Any other fight object gets only the handlers.
 */
using System;
using System.Collections;
using Pelnerix.OMG.Games.Data;
using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class FightObjectRemovedExecutor : EventExecutor<FightObjectRemovedEvent>
    {
        private static readonly FightObjectRemovedExecutor m_instance = new FightObjectRemovedExecutor();
        public static FightObjectRemovedExecutor Instance { get { return m_instance; } }

        /// <summary>
        /// Handler coroutines run only when a context exists, before and after the type-specific
        /// removal.
        /// </summary>
        public event Func<FightObjectRemovedEvent, IEnumerator> OnBeforeObjectRemoved;
        public event Func<FightObjectRemovedEvent, IEnumerator> OnAfterObjectRemoved;

        protected override void ExecuteImmediate(FightObjectRemovedEvent evt, GameEvent parent)
        {
            // Removal from the synchronized state happens here whether or not the view object is
            // found later in CreateScriptContext.
            OmgMain.BoardSynchronizedState.RemoveFightObject(evt.ConcernedFightObject);
        }

        protected override ScriptContext CreateScriptContext(FightObjectRemovedEvent evt)
        {
            var fightObject = OmgMain.GetFightObject<FightObject>(evt.ConcernedFightObject);            
            if (fightObject.HasValue)
                return new ScriptContextIsoObject(evt, fightObject.Value);
            
            Debug.LogError("FightObjectRemovedExecutor: could not find FightObject " + evt.ConcernedFightObject + ".");

            return null;
        }

        protected override IEnumerator Execute(FightObjectRemovedEvent evt, GameEvent parent)
        {
            // Without a context, neither handlers nor scripts run, only base.Execute.
            var scriptContext = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
            if (scriptContext != null)
            {
                var fightObject = (FightObject)scriptContext.isoObject;

                if (OnBeforeObjectRemoved != null)
                    yield return RunHandlers(OnBeforeObjectRemoved, evt);

                var summon = fightObject as SummonController;
                if (null != summon)
                {
                    yield return ExecuteOnSummon(evt, parent, summon, scriptContext);
                }
                else
                {
                    var aoeController = fightObject as AoeController;
                    if (null != aoeController)
                    {
                        yield return ExecuteOnAoe(evt, parent, aoeController, scriptContext);
                    }
                    else
                    {
                        var dofus = fightObject as DofusView;
                        if (null != dofus)
                        {
                            yield return ExecuteOnDofus(evt, dofus, scriptContext);
                        }
                    }
                }

                if (OnAfterObjectRemoved != null)
                    yield return RunHandlers(OnAfterObjectRemoved, evt);
            }
            yield return base.Execute(evt, parent);
        }

        public IEnumerator ExecuteOnSummon(FightObjectRemovedEvent evt, GameEvent parent, SummonController summon, ScriptContextIsoObject scriptContext)
        {
            var scriptUsage = GetScriptUsage(evt, parent);

            // The highlight is cleared before the script plays. The summon is taken off the board
            // only after the script finishes, so the removal animation acts on an object that is
            // still present.
            OmgMain.MatchTooltipFactory.DisableSummonHighlight(summon);

            var script = OmgMain.FightObjectScriptDictionary.Get(scriptUsage);
            yield return OmgMain.ScriptManager.ExecuteScript(script, scriptContext);

            OmgMain.Playground.Board.RemoveSummon(summon);
        }

        /// <summary>
        /// Checks run in priority order. A summon that is the Phorrer of a parent
        /// PhorzerkerTransformationEvent gets the recall-phorrer script even if killed. Next, a
        /// kill gives SummonDestroyed, and then a parent FightObjectTransformedEvent about this
        /// same object gives SummonTransforming. Anything else is a plain recall.
        /// </summary>
        private FightObjectEventScript GetScriptUsage(FightObjectRemovedEvent evt, GameEvent parent)
        {
            var phorzerkerEvt = parent as PhorzerkerTransformationEvent;
            if (phorzerkerEvt != null && evt.ConcernedFightObject == phorzerkerEvt.Phorrer)
            {
                return FightObjectEventScript.PhorzerkerRecallPhorrer;
            }

            if (evt.Killed)
            {
                return FightObjectEventScript.SummonDestroyed;
            }

            var fightObjectTransformedEvt = parent as FightObjectTransformedEvent;
            if (fightObjectTransformedEvt != null 
                && evt.ConcernedFightObject == fightObjectTransformedEvt.ConcernedFightObject)
            {
                return FightObjectEventScript.SummonTransforming;
            }

            return FightObjectEventScript.SummonRecalled;
        }

        public IEnumerator ExecuteOnAoe(FightObjectRemovedEvent evt, GameEvent parent, AoeController aoe, ScriptContextIsoObject scriptContext)
        {
            FightObjectEventScript scriptUsage;

            if (evt.Killed)
            {
                scriptUsage = FightObjectEventScript.AoeDestroyed;
            }
            else
            {
                // Unlike summons, an AOE counts as transformed whenever the parent is a
                // FightObjectTransformedEvent, without comparing the concerned object. A kill
                // still takes precedence.
                var isTransformation =  parent is FightObjectTransformedEvent;
                
                scriptUsage = isTransformation ? FightObjectEventScript.AoeTransformed : FightObjectEventScript.AoeRecalled;
            }

            var script = OmgMain.FightObjectScriptDictionary.Get(scriptUsage);
            yield return OmgMain.ScriptManager.ExecuteScript(script, scriptContext);

            OmgMain.Playground.Board.RemoveAoe(aoe);
        }

        public IEnumerator ExecuteOnDofus(FightObjectRemovedEvent evt, DofusView dofus, ScriptContextIsoObject scriptContext)
        {
            // The life and death flags are set before the destruction script runs, and the Dofus
            // is not removed from the board.
            dofus.Life = 0;
            dofus.IsDead = true;

            // The fake Dofus has its own destruction script.
            var scriptUsage = dofus.Type == com.pelnerix.omg.data.DofusType.Fake
                ? FightObjectEventScript.DofusFakeDestroyed
                : FightObjectEventScript.DofusDestroyed;

            var script = OmgMain.FightObjectScriptDictionary.Get(scriptUsage);
            yield return OmgMain.ScriptManager.ExecuteScript(script, scriptContext);

            // During reconnection, the destroyed effect is instantiated directly after the script.
            if (ScriptManager.Reconnection)
            {
                dofus.InstantiateDestroyedFx();
            }
        }
    }
}
