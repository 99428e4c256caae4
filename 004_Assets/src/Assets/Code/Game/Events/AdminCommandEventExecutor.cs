/*
 * Executor for admin command events with no overrides, so every phase falls through to the base
 * EventExecutor behaviour.
 */
using Pelnerix.OMG.Games.Data.Events;

namespace Assets.Code.Game.Events
{
    public class AdminCommandEventExecutor : EventExecutor<AdminCommandEventEvent>
    {
        private static readonly AdminCommandEventExecutor m_instance = new AdminCommandEventExecutor();
        public static AdminCommandEventExecutor Instance
        {
            get
            {
                return m_instance;
            }
        }
    }
}
