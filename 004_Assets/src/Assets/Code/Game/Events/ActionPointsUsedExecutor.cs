/*
 * Applies action points spent by the fighter named by the event. actionPoints takes the
 * modification's after-value and the action point UI is refreshed right away, or an error is
 * logged when no fighter matches.
 */
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Main;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class ActionPointsUsedExecutor : EventExecutor<ActionPointsUsedEvent>
    {
        private static readonly ActionPointsUsedExecutor m_instance = new ActionPointsUsedExecutor();
        public static ActionPointsUsedExecutor Instance
        {
            get
            {
                return m_instance;
            }
        }

        protected override void ExecuteImmediate(ActionPointsUsedEvent evt, GameEvent parent)
        {
            Fighter fighter = OmgMain.FightInfo.GetFighter(evt.ConcernedFighter);
            if (fighter != null)
            {
                // Only ValueAfter is used: spending 3 of 5 points arrives as ValueAfter 2, which
                // is stored directly.
                fighter.actionPoints = evt.Modif.ValueAfter;
                fighter.UpdateActionPointsUI();
            }
            else
            {
                Debug.LogError("ActionPointsUsedExecutor: Could not find Fighter #" + evt.ConcernedFighter);
            }
            base.ExecuteImmediate(evt, parent);
        }
    }
}
