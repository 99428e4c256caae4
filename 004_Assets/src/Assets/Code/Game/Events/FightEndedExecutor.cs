/*
 * Singleton executor for FightEndedEvent that adds nothing of its own, so the event gets only the
 * base EventExecutor handling.
 */
using Pelnerix.Core;
using Pelnerix.OMG.Games.Data;
using Pelnerix.OMG.Games.Data.Events;

namespace Assets.Code.Game.Events
{
    public class FightEndedExecutor : EventExecutor<FightEndedEvent>
    {
        private static readonly FightEndedExecutor m_instance = new FightEndedExecutor();
        public static FightEndedExecutor Instance { get { return m_instance; } }
    }
}
