/*
 * Executor for the last-Dofus-destroyed event; every hook keeps its empty base behaviour.
 */
using Pelnerix.OMG.Games.Data.Events;

namespace Assets.Code.Game.Events
{
	public class LastDofusDestroyedExecutor : EventExecutor< LastDofusDestroyedEvent >
	{
		private static readonly LastDofusDestroyedExecutor m_instance = new LastDofusDestroyedExecutor( );
		public static LastDofusDestroyedExecutor Instance { get { return m_instance; } }
	}
}
