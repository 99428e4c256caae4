/*
 * Empties a fighter's action point reserve when it is spent. The fighter named by the event gets
 * actionPointReserve set to 0 and its reserve UI refreshed at once, and an error is logged if no
 * such fighter exists.
 */
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Main;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class APReserveUsedExecutor : EventExecutor<APReserveUsedEvent>
    {
        private static readonly APReserveUsedExecutor m_instance = new APReserveUsedExecutor();
        public static APReserveUsedExecutor Instance
        {
            get
            {
                return m_instance;
            }
        }

        protected override void ExecuteImmediate(APReserveUsedEvent evt, GameEvent parent)
        {
            Fighter fighter = OmgMain.FightInfo.GetFighter(evt.FightObject);
            if (fighter != null)
            {
                // The event's values are not read: the reserve drops to 0 whatever amount it held
                // before.
                fighter.actionPointReserve = 0;
                fighter.RefreshActionPointReserveUI();
            }
            else
            {
                Debug.LogError("APReserveUsedExecutor: Could not find Fighter #" + evt.FightObject);
            }
            base.ExecuteImmediate(evt, parent);
        }
    }
}
