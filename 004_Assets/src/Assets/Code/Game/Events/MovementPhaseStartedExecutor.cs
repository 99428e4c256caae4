/*
 * Executor for the movement-phase-started event; every hook keeps its empty base behaviour, so
 * nothing visible happens.
 */
using Pelnerix.OMG.Games.Data.Events;

namespace Assets.Code.Game.Events
{
	public class MovementPhaseStartedExecutor  : EventExecutor< MovementPhaseStartedEvent >
	{
		private static readonly MovementPhaseStartedExecutor m_instance = new MovementPhaseStartedExecutor( );
		public static MovementPhaseStartedExecutor Instance { get { return m_instance; } }
	}
}
