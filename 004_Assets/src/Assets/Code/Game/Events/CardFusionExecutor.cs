/*
 * Handles card fusion events with an empty ExecuteImmediate, so that phase neither changes any
 * state nor calls the base implementation.
 */
using Pelnerix.OMG.Games.Data.Events;

namespace Assets.Code.Game.Events
{
    public class CardFusionExecutor : EventExecutor<CardFusionEvent>
    {
        private static readonly CardFusionExecutor m_instance = new CardFusionExecutor();
        public static CardFusionExecutor Instance
        {
            get
            {
                return m_instance;
            }
        }

        protected override void ExecuteImmediate(CardFusionEvent evt, GameEvent parent)
        {
        }
    }
}
