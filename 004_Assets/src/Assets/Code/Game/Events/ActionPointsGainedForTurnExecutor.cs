/*
 * Shows the number of action points a fighter gets for the turn on the front game UI, without
 * changing the fighter's own actionPoints field.
 */
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Main;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class ActionPointsGainedForTurnExecutor : EventExecutor<ActionPointsGainedForTurnEvent>
    {
        private static readonly ActionPointsGainedForTurnExecutor m_instance = new ActionPointsGainedForTurnExecutor();
        public static ActionPointsGainedForTurnExecutor Instance
        {
            get
            {
                return m_instance;
            }
        }

        protected override void ExecuteImmediate(ActionPointsGainedForTurnEvent evt, GameEvent parent)
        {
            Fighter fighter = OmgMain.FightInfo.GetFighter(evt.ConcernedFighter);
            if (fighter != null)
            {
                // The fighter's index is turned into a FightSide because SetAvailableActionPoint
                // takes a side rather than a fighter; the modification's after-value is the number
                // displayed.
                FightSide side = OmgMain.FightInfo.GetSide(fighter.Index);
                OmgMain.FrontGameUI.SetAvailableActionPoint(side, evt.Modif.ValueAfter);
            }
            else
            {
                Debug.LogError("ActionPointsGainedForTurnExecutor: Could not find Fighter #" + evt.ConcernedFighter);
            }
            base.ExecuteImmediate(evt, parent);
        }
    }
}
