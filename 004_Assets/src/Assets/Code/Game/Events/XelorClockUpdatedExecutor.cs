/*
 * Singleton executor for XelorClockUpdatedEvent with no overrides, leaving all handling to the
 * inherited EventExecutor logic.
 */
using Pelnerix.OMG.Games.Data.Events;
using Pelnerix.OMG.Games.Data;

namespace Assets.Code.Game.Events
{
    public class XelorClockUpdatedExecutor : EventExecutor<XelorClockUpdatedEvent>
    {
        private static readonly XelorClockUpdatedExecutor m_instance = new XelorClockUpdatedExecutor();
        public static XelorClockUpdatedExecutor Instance { get { return m_instance; } }
    }
}
