/*
 * Plays the coin or die animation script for a DiceThrowEvent. CreateScriptContext attaches the
 * event to its fight object. If the object is gone, it falls back to the board cell the object
 * held before an ancestor FightObjectRemovedEvent, and finally to a bare ScriptContext. Execute
 * skips the script for throws tied to a spell card currently being played, unless a property
 * triggered them, and otherwise picks the script from the throw type.
 */
using System.Collections;
using UnityEngine;

using Pelnerix.OMG.Games.Data.Events;


using static Assets.Code.Game.Events.GameEventLogicExecutor;
namespace Assets.Code.Game.Events
{
    public class DiceThrowExecutor : EventExecutor<DiceThrowEvent>
    {
        private static readonly DiceThrowExecutor m_instance = new DiceThrowExecutor();

        public static DiceThrowExecutor Instance { get { return m_instance; } }

        protected override ScriptContext CreateScriptContext(DiceThrowEvent evt)
        {
            var option = OmgMain.GetFightObject<FightObject>(evt.ConcernedFightObject);
            if (option.HasValue)
            {
                return new ScriptContextIsoObject(evt, option.Value);
            }

            // if object has been removed, fetch its old cell
            var gridCell = GetCellOfFightObjectRemoved(evt);
            if (gridCell != null)
            {
                // The context uses the cell's current iso object, found from the coordinates of
                // the object stored in the removal event's context.
                return new ScriptContextIsoObject(evt, gridCell.isoObject);
            }

            // if there is no related iso object, we just give the event to the script instead
            return new ScriptContext(evt);
        }
        // Check if we are playing a script triggered by a dice
        protected override IEnumerator Execute(DiceThrowEvent evt, GameEvent parent)
        {
            // do not allow unrelated cards to played twice
            if (!evt.TriggeredByProperty && IsRelatedToSpellCardPlayed(evt))
            {
                // Only base.Execute runs in this case, so the dice script is left out.
                yield return base.Execute(evt, parent);
                yield break;
            }

            var scriptContext = ContextStack.Get<ScriptContextIsoObject>(evt);
            if (scriptContext != null)
            {
                FightObjectEventScript eventScript;
                // Coin maps to DiceThrown, and Die6 and Die4 map to DiceRolled. Any other type
                // logs an error and ends the coroutine without calling base.Execute.
                switch ((com.pelnerix.omg.data.DiceThrowType)evt.ThrowType)
                {
                    case com.pelnerix.omg.data.DiceThrowType.Coin:
                        eventScript = FightObjectEventScript.DiceThrown;
                        break;
                    case com.pelnerix.omg.data.DiceThrowType.Die6:
                    case com.pelnerix.omg.data.DiceThrowType.Die4:
                        eventScript = FightObjectEventScript.DiceRolled;
                        break;
                    default:
                        Debug.LogError("DiceThrowExecutor: unhandled throw type: " + (com.pelnerix.omg.data.DiceThrowType)evt.ThrowType);
                        yield break;
                }

                var script = OmgMain.FightObjectScriptDictionary.Get(eventScript);
                if (null != script)
                {
                    // Use a ScriptSequence depending of FightObjectEventScript to animate differantly visible or hidden dices
                    yield return OmgMain.ScriptManager.ExecuteScript(script, scriptContext);
                }
            }

            yield return base.Execute(evt, parent);
        }

        private bool IsRelatedToSpellCardPlayed(DiceThrowEvent evt)
        {
            // An ancestor CardToBePlayedEvent is required; without one, the throw is not treated
            // as spell-related.
            var card = Hierarchy.GetParentEvent<CardToBePlayedEvent>(evt);
            if (card == null)
            {
                return false;
            }

            var tradingCard = GameSingleton.Instance.GetTradingCard((com.pelnerix.omg.data.TradingCardId)card.TradingCardId);

            // True when the played card is a Spell and the throw either names no related card or
            // names the card being played. For example, a throw related to card 7 during the play
            // of spell card 9 gives false, so its script still plays.
            bool result = tradingCard.CardType == com.pelnerix.omg.data.CardType.Spell && (!evt.RelatedCardInstance.HasValue || card.Card == evt.RelatedCardInstance);

            return result;
        }

        private static BoardCell GetCellOfFightObjectRemoved(DiceThrowEvent evt)
        {
            // Looks for an ancestor FightObjectRemovedEvent about the same fight object as the
            // throw.
            var fightObjectEvt = Hierarchy.GetParentEvent(evt, ge =>
            {
                var foRemovedEvt = ge as FightObjectRemovedEvent;
                return foRemovedEvt != null && foRemovedEvt.ConcernedFightObject == evt.ConcernedFightObject;
            });
            if (fightObjectEvt == null)
            {
                return null;
            }

            // The removed object's position comes from the ScriptContextIsoObject stored for that
            // removal event; without such a context, no cell is returned.
            var scriptContext = ContextStack.Get<ScriptContextIsoObject>(fightObjectEvt);
            if (scriptContext != null)
            {
                return OmgMain.Playground.Board.GetBoardCell(scriptContext.isoObject.Coords);
            }

            return null;
        }
    }
}
