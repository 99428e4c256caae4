/*
 * Singleton executor for TurnStartedReadyEvent that adds no behavior of its own, so these events
 * get only the inherited EventExecutor handling.
 */
using Pelnerix.OMG.Games.Data.Events;
using Pelnerix.OMG.Games.Data;
using static Pelnerix.OMG.Games.Common;
using Assets.Code.Core.Extensions;

namespace Assets.Code.Game.Events
{
    public class TurnStartedReadyExecutor : EventExecutor<TurnStartedReadyEvent>
    {
        private static readonly TurnStartedReadyExecutor m_instance = new TurnStartedReadyExecutor();
        public static TurnStartedReadyExecutor Instance { get { return m_instance; } }
    }
}
