/*
 * Handles the event raised when an area effect activates on the board. CreateScriptContext wraps
 * the AoeController found for the event's fight object in an iso-object context, or logs a warning
 * and returns null if there is none. Execute first reveals the real trading card behind an
 * opponent's trap. It then runs the AoeActivated fight-object script with the iso-object context
 * stored for this event on the shared context stack, and finally defers to the base executor. The
 * reveal builds a temporary card view, pushes a card-view context for it, and plays the opponent
 * trap script before deciding whether to destroy that view.
 */
using System.Collections;
using System.Linq;
using com.pelnerix.omg.data;
using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class AOEActivatedExecutor : EventExecutor<AOEActivatedEvent>
    {
        /// <summary>
        /// Single shared instance, built when the type is first initialized and handed out through
        /// Instance.
        /// </summary>
        private static readonly AOEActivatedExecutor m_instance = new AOEActivatedExecutor();
        public static AOEActivatedExecutor Instance
        {
            get
            {
                return m_instance;
            }
        }

        protected override ScriptContext CreateScriptContext(AOEActivatedEvent evt)
        {
            var foOpt = OmgMain.GetFightObject<AoeController>(evt.ConcernedFightObject);
            if (foOpt.HasValue)
            {
                return new ScriptContextIsoObject(evt, foOpt.Value);
            }
            Debug.LogWarning("AOEActivatedExecutor: Could not find AoeController " + evt.ConcernedFightObject + ".");
            return null;
        }

        protected override IEnumerator Execute(AOEActivatedEvent evt, GameEvent parent)
        {
            var aoeControllerOpt = OmgMain.GetFightObject<AoeController>(evt.ConcernedFightObject);

            if (aoeControllerOpt.HasValue)
            {
                // Only traps not owned by the local player are revealed; own traps and other area
                // types go straight to the script step.
                var aoeController = aoeControllerOpt.Value;
                // Show the actual trapcard for AoeType.Trap
                if (!aoeController.IsMine && aoeController.Is(AoeType.Trap))
                    yield return ShowActualTrapCard(evt, aoeController);
            }


            ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(FightObjectEventScript.AoeActivated);
            if (null != script)
            {
                // Reads the context already stored for this event instead of building one; when
                // none is found the script is skipped but base.Execute still runs.
                ScriptContextIsoObject scriptContext = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
                if (scriptContext != null)
                {
                    yield return OmgMain.ScriptManager.ExecuteScript(script, scriptContext);
                }
            }

            yield return base.Execute(evt, parent);
        }

        protected IEnumerator ShowActualTrapCard(AOEActivatedEvent evt, AoeController aoeController)
        {
            // Instantiate the real trap cardview
            TradingCardAsset actualTrapTradingCardAsset = GameSingleton.Instance.GetTradingCard((com.pelnerix.omg.data.TradingCardId)evt.TradingCardId);
            // The view keeps the instance id of the face-down trap but takes the asset named by
            // the event's TradingCardId, so it shows the real card.
            CardInstance cardInstance = new CardInstance(aoeController.CardInstance.Id, actualTrapTradingCardAsset);
            CardView trapCardView = OmgMain.PrefabFactory.CreateCardView(cardInstance, null, null);
            // Only opponent traps reach this method, so the opponent's card back is applied.
            trapCardView.SetCardBack(OmgMain.FightInfo.Opponent.Customisations.cardBack);

            ScriptContextCardView scriptContext = new ScriptContextCardView(evt, trapCardView);

            // The card-view context is registered for this event before the opponent trap script
            // runs with it.
            GameEventLogicExecutor.ContextStack.Push(scriptContext, evt);
            ScriptSequence script = OmgMain.CardScriptDictionary.Get(CardEventScript.OpponentAOEActivated);
            if (script != null)
            {
                yield return OmgMain.ScriptManager.ExecuteScript(script, scriptContext);
            }

            // The view is destroyed when there is no script or when the script has no
            // InstructionPlayCardMovement step; otherwise it is left in place.
            if (script == null || !script.Data.Sequence.OfType<InstructionPlayCardMovement>().Any())
            {
                Object.Destroy(trapCardView.gameObject);
            }
        }
    }
}
