/*
 * Handles CardPlayedEvent entirely through the EventExecutor base and exposes one shared instance.
 */
using Pelnerix.OMG.Games.Data.Events;

namespace Assets.Code.Game.Events
{
    public class CardPlayedExecutor : EventExecutor<CardPlayedEvent>
    {
        private static readonly CardPlayedExecutor m_instance = new CardPlayedExecutor();

        public static CardPlayedExecutor Instance
        {
            get { return m_instance; }
        }
    }
}
