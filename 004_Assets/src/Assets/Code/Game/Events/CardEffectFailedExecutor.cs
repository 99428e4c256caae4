/*
 * Executor for failed card effects that overrides nothing, so each phase uses the default
 * EventExecutor behaviour.
 */
using Pelnerix.OMG.Games.Data.Events;

namespace Assets.Code.Game.Events
{
    public class CardEffectFailedExecutor : EventExecutor<CardEffectFailedEvent>
    {
        private static readonly CardEffectFailedExecutor m_instance = new CardEffectFailedExecutor();
        public static CardEffectFailedExecutor Instance
        {
            get
            {
                return m_instance;
            }
        }
    }
}
