/*
 * Executor for NowEvent with no overrides, exposing one shared instance and leaving the event to
 * the base EventExecutor.
 */
using Pelnerix.OMG.Games.Data.Events;

namespace Assets.Code.Game.Events
{
    public class NowExecutor : EventExecutor<NowEvent>
    {
        static readonly NowExecutor m_instance = new NowExecutor();
        public static NowExecutor Instance {
            get
            {
                return m_instance;
            }
        }
    }
}
