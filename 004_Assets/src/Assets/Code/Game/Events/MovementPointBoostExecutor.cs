/*
 * Applies a change in a summon's movement points, first to the synchronized board state and then
 * to the summon on screen, where a bonus or malus script plays. The logic pass writes ValueAfter
 * into the SummonSynchronizedState found by the event's fight object id. CreateScriptContext wraps
 * the SummonController in a ScriptContextIsoObject. Execute and Stop read that context back from
 * GameEventLogicExecutor.ContextStack for the same event, compare values to pick the script, then
 * set the controller's MovementPoints.
 */
using System.Collections;
using Pelnerix.OMG.Games.Data.Events;

namespace Assets.Code.Game.Events
{
    public class MovementPointBoostExecutor : EventExecutor<MovementPointBoostEvent>
    {
        /// <summary>
        /// One shared executor, built on first use of the class and reached through Instance.
        /// </summary>
        static readonly MovementPointBoostExecutor m_instance = new MovementPointBoostExecutor();
        public static MovementPointBoostExecutor Instance
        {
            get
            {
                return m_instance;
            }
        }

        #region EVENT LOGIC EXECUTION

        protected override void ExecuteImmediate(MovementPointBoostEvent evt, GameEvent parent)
        {
            SummonSynchronizedState summon = OmgMain.BoardSynchronizedState.Get<SummonSynchronizedState>(evt.ConcernedFightObject);

            // A missing state is only logged, and the base step still runs.
            if(null != summon)
            {
                summon.movement = evt.Value.ValueAfter;
            }
            else
            {
                UnityEngine.Debug.Log("MovementPointBoostExecutor: could not find SummonSynchronizedState #" + evt.ConcernedFightObject);
            }

            base.ExecuteImmediate(evt, parent);
        }

        protected override void StopImmediate(MovementPointBoostEvent evt, GameEvent parent)
        {
            SummonSynchronizedState summon = OmgMain.BoardSynchronizedState.Get<SummonSynchronizedState>(evt.ConcernedFightObject);

            if (null != summon)
            {
                summon.movement = evt.Value.ValueAfter;
            }

            base.StopImmediate(evt, parent);
        }

        #endregion

        #region VISUAL LOGIC EXECUTION

        protected override ScriptContext CreateScriptContext(MovementPointBoostEvent evt)
        {
            Pelnerix.Core.Option<SummonController> summon = OmgMain.GetFightObject<SummonController>(evt.ConcernedFightObject);
            if(summon.HasValue)
            {
                return new ScriptContextIsoObject(evt, summon.Value);
            }
            else
            {
                UnityEngine.Debug.LogWarning("MovementPointBoostExecutor: Could not find SummonController " + evt.ConcernedFightObject + ".");
            }

            // Returning null leaves no context for this event, so Execute and Stop skip the visual
            // work and go straight to the base step.
            return null;
        }

        protected override IEnumerator Execute(MovementPointBoostEvent evt, GameEvent parent)
        {
            // Detect movement point addition/removal
            int modification = evt.Value.ValueAfter - evt.Value.ValueBefore;

            // The sign of the difference picks the script: before 3 and after 5 gives +2 and a
            // bonus, while after 1 gives -2 and a malus. Zero ends the coroutine here, without any
            // script and without reaching base.Execute.
            if (modification == 0)
            {
                yield break;
            }

            ScriptContextIsoObject context = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);

            if (null != context)
            {
                yield return ExecuteScript(modification, context);

                SummonController summon = (SummonController)context.target;
                if (null != summon)
                {
                    // The displayed count is set only after the script has finished playing.
                    summon.MovementPoints = evt.Value.ValueAfter;
                }
            }

            yield return base.Execute(evt, parent);
        }

        protected override IEnumerator Stop(MovementPointBoostEvent evt, GameEvent parent)
        {
            ScriptContextIsoObject context = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);

            if (null != context)
            {
                SummonController summon = (SummonController)context.target;

                int valueAfter = evt.Value.ValueAfter;
                // Compares against what the controller shows now, not against ValueBefore, so
                // after Execute has already set ValueAfter the difference is 0 and nothing
                // replays.
                int modification = valueAfter - summon.MovementPoints;
                if (modification != 0)
                {
                    yield return ExecuteScript(modification, context);
                    summon.MovementPoints = valueAfter;
                }
            }

            yield return base.Stop(evt, parent);
        }

        private static IEnumerator ExecuteScript(int modification, ScriptContextIsoObject context)
        {
            // Any negative change picks MovementMalus, and zero or positive picks MovementBonus; a
            // script missing from the dictionary is skipped without a message.
            FightObjectEventEffect fxEffect = modification < 0 ? FightObjectEventEffect.MovementMalus : FightObjectEventEffect.MovementBonus;
            ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(fxEffect);
            if (null != script)
            {
                yield return OmgMain.ScriptManager.ExecuteScript(script, context);
            }
        }

        #endregion
    }
}
