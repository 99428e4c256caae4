/*
 * Applies an action point loss to the fighter named by the event. It writes the modification's
 * after-value into actionPoints and refreshes the action point UI, or logs an error if the fighter
 * cannot be found.
 */
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Main;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class ActionPointsLostExecutor : EventExecutor<ActionPointsLostEvent>
    {
        private static readonly ActionPointsLostExecutor m_instance = new ActionPointsLostExecutor();
        public static ActionPointsLostExecutor Instance
        {
            get
            {
                return m_instance;
            }
        }

        protected override void ExecuteImmediate(ActionPointsLostEvent evt, GameEvent parent)
        {
            Fighter fighter = OmgMain.FightInfo.GetFighter(evt.ConcernedFighter);
            if (fighter != null)
            {
                // This is the same assignment as for a gain: a loss from 4 to 1 stores 1, so the
                // sign of the change is never computed here.
                fighter.actionPoints = evt.Modif.ValueAfter;
                fighter.UpdateActionPointsUI();
            }
            else
            {
                Debug.LogError("ActionPointsLostExecutor: Could not find Fighter #" + evt.ConcernedFighter);
            }
            base.ExecuteImmediate(evt, parent);
        }
    }
}
