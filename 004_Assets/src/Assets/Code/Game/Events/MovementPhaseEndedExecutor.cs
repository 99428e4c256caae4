/*
 * Tells the game server the local player has finished the summonings movement phase when that
 * phase ends, unless the client is a spectator or has no fight info.
 */
using System.Collections;
using Pelnerix.OMG.Games.Data.Events;
using static Pelnerix.OMG.Games.GamesInitPublicProtocol;
using Pelnerix.OMG.Network;

namespace Assets.Code.Game.Events
{
	public class MovementPhaseEndedExecutor  : EventExecutor< MovementPhaseEndedEvent >
	{
		private static readonly MovementPhaseEndedExecutor m_instance = new MovementPhaseEndedExecutor( );
		public static MovementPhaseEndedExecutor Instance { get { return m_instance; } }

		/// <summary>
		/// An iterator, so the ready message is sent on the first step of the enumerator, not when
		/// Execute is called.
		/// </summary>
		protected override IEnumerator Execute( MovementPhaseEndedEvent evt, GameEvent parent )
		{
			var fightInfo = OmgMain.FightInfo;
			
			if( fightInfo != null && !fightInfo.IsSpectator )
			{
				PlayerReadyCmd readyMessage = PlayerReadyCmd.CreateBuilder().SetPhase( PlayerReadyCmd.Types.PhaseDone.SUMMONINGS_MOVEMENT ).Build();
				OmgMain.Connection.Send( readyMessage, OmgServerConnection.GAME_SERVICE_ID, false );
			}
			yield return base.Execute( evt, parent );
		}
	}
}
