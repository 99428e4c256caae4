/*
 * Executor for NoMoreCardToDrawEvent that adds nothing of its own: it exposes one shared instance
 * and leaves all handling to the base EventExecutor.
 */
using Pelnerix.OMG.Games.Data.Events;

namespace Assets.Code.Game.Events
{
    public class NoMoreCardToDrawExecutor : EventExecutor<NoMoreCardToDrawEvent>
    {
        static readonly NoMoreCardToDrawExecutor m_instance = new NoMoreCardToDrawExecutor();
        public static NoMoreCardToDrawExecutor Instance {
            get
            {
                return m_instance;
            }
        }
    }
}
