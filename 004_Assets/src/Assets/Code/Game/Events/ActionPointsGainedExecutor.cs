/*
 * Applies an action point gain to the fighter named by the event. It copies the modification's
 * after-value into actionPoints and refreshes the action point UI immediately, with no coroutine
 * phase of its own.
 */
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Main;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class ActionPointsGainedExecutor : EventExecutor<ActionPointsGainedEvent>
    {
        private static readonly ActionPointsGainedExecutor m_instance = new ActionPointsGainedExecutor();
        public static ActionPointsGainedExecutor Instance
        {
            get
            {
                return m_instance;
            }
        }

        protected override void ExecuteImmediate(ActionPointsGainedEvent evt, GameEvent parent)
        {
            Fighter fighter = OmgMain.FightInfo.GetFighter(evt.ConcernedFighter);
            if (fighter != null)
            {
                // The after-value is assigned rather than added, so a gain from 2 to 5 sets
                // actionPoints to 5 whatever the local value was.
                fighter.actionPoints = evt.Modif.ValueAfter;
                fighter.UpdateActionPointsUI();
            }
            else
            {
                Debug.LogError("ActionPointsGainedExecutor: Could not find Fighter #" + evt.ConcernedFighter);
            }
            base.ExecuteImmediate(evt, parent);
        }
    }
}
