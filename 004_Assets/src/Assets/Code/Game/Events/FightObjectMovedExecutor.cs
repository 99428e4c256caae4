/*
 * Applies a fight object's move in two stages. ExecuteImmediate writes the destination into the
 * board's synchronized state, and Execute animates the on-screen object from its origin to that
 * destination. Each movement type maps to its own fight-object script: WALK to Move, RUN to
 * Charge, TELEPORT to Teleport and SLIDE to Slide. When that script is absent, the object is
 * simply placed at the destination. Subscribers to OnBeforeMove and OnAfterMove supply coroutines
 * that are run around the animation.
 */
using System;
using System.Collections;
using static Pelnerix.OMG.Games.Common;
using Pelnerix.OMG.Games.Data;
using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class FightObjectMovedExecutor : EventExecutor<FightObjectMovedEvent>
    {
        private static readonly FightObjectMovedExecutor m_instance = new FightObjectMovedExecutor();
        public static FightObjectMovedExecutor Instance { get { return m_instance; } }

        /// <summary>
        /// Handlers return coroutines that Execute yields through RunHandlers before and after the
        /// animation. Neither set runs when no movement context was found.
        /// </summary>
        public event Func<FightObjectMovedEvent, IEnumerator> OnBeforeMove;
        public event Func<FightObjectMovedEvent, IEnumerator> OnAfterMove;

        protected override void ExecuteImmediate(FightObjectMovedEvent evt, GameEvent parent)
        {
            // A missing synchronized state is only warned about, and base processing still
            // continues.
            var state = OmgMain.BoardSynchronizedState.Get(evt.ConcernedFightObject);
            if (state != null)
            {
                state.coords = evt.To;
            }
            else
            {
                Debug.LogWarning("FightObjectMovedExecutor: Could not find FightObjectSynchronizedState #" + evt.ConcernedFightObject + ".");
            }

            base.ExecuteImmediate(evt, parent);
        }

        protected override ScriptContext CreateScriptContext(FightObjectMovedEvent evt)
        {
            // The context carries the destination, converted to a vector, alongside the fight
            // object.
            var fightObject = OmgMain.GetFightObject<FightObject>(evt.ConcernedFightObject);
            if (fightObject.HasValue)
                return new ScriptContextIsoObjectMovement(evt, fightObject.Value, evt.To.ToVector());
            
            Debug.LogWarning("FightObjectMovedExecutor: Could not find FightObject " + evt.ConcernedFightObject + ".");

            return null;
        }

        protected override IEnumerator Execute(FightObjectMovedEvent evt, GameEvent parent)
        {
            var scriptContext = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObjectMovement>(evt);
            if (scriptContext != null)
            {
                var fightObject = (FightObject)scriptContext.isoObject;

                if (OnBeforeMove != null)
                    yield return RunHandlers(OnBeforeMove, evt);

                // The object is snapped to the event's origin first, so every movement type starts
                // from there whatever position the view holds when this runs.
                fightObject.LocalIsoPosition = evt.From.ToVector();

                switch (evt.MoveType)
                {
                    case MovementType.WALK:
                        yield return ExecuteMove(evt, fightObject, scriptContext);
                        break;

                    case MovementType.RUN:
                        yield return ExecuteRun(evt, fightObject, scriptContext);
                        break;

                    case MovementType.TELEPORT:
                        yield return ExecuteTeleport(evt, fightObject, scriptContext);
                        break;

                    case MovementType.SLIDE:
                        yield return ExecuteSlide(evt, fightObject, scriptContext);
                        break;

                    // Movement types other than the four handled here throw, which aborts the
                    // coroutine before OnAfterMove and base.Execute run.
                    default:
                        throw new Exception("FightObjectMovedExecutor: Unhandled MovementType.");
                }

                if (OnAfterMove != null)
                    yield return RunHandlers(OnAfterMove, evt);
            }
            yield return base.Execute(evt, parent);
        }

        IEnumerator ExecuteMove(FightObjectMovedEvent evt, FightObject fightObject, ScriptContextIsoObjectMovement scriptContext)
        {
            // Without a Move script the object jumps straight to the destination, so a walk from
            // From to To becomes an instant placement on To. The run, teleport and slide methods
            // follow the same pattern with their own scripts.
            var moveScript = OmgMain.FightObjectScriptDictionary.Get(FightObjectEventScript.Move);
            if (null != moveScript)
            {
                yield return OmgMain.ScriptManager.ExecuteScript(moveScript, scriptContext);
            }
            else
            {
                fightObject.LocalIsoPosition = evt.To.ToVector();
            }
        }

        IEnumerator ExecuteRun(FightObjectMovedEvent evt, FightObject fightObject, ScriptContextIsoObjectMovement scriptContext)
        {
            var chargeScript = OmgMain.FightObjectScriptDictionary.Get(FightObjectEventScript.Charge);
            if (null != chargeScript)
            {
                yield return OmgMain.ScriptManager.ExecuteScript(chargeScript, scriptContext);
            }
            else
            {
                fightObject.LocalIsoPosition = evt.To.ToVector();
            }
        }

        IEnumerator ExecuteTeleport(FightObjectMovedEvent evt, FightObject fightObject, ScriptContextIsoObjectMovement scriptContext)
        {
            var teleportScript = OmgMain.FightObjectScriptDictionary.Get(FightObjectEventScript.Teleport);
            if (null != teleportScript)
            {
                yield return OmgMain.ScriptManager.ExecuteScript(teleportScript, scriptContext);
            }
            else
            {
                fightObject.LocalIsoPosition = evt.To.ToVector();
            }
        }

        IEnumerator ExecuteSlide(FightObjectMovedEvent evt, FightObject fightObject, ScriptContextIsoObjectMovement scriptContext)
        {
            var slideScript = OmgMain.FightObjectScriptDictionary.Get(FightObjectEventScript.Slide);
            if (null != slideScript)
            {
                yield return OmgMain.ScriptManager.ExecuteScript(slideScript, scriptContext);
            }
            else
            {
                fightObject.LocalIsoPosition = evt.To.ToVector();
            }
        }
    }
}
