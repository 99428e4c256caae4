/*
 * Start-of-fight state that, on entry, tells the game server the Dofus placement phase is
 * complete, unless there is no fight info or this client is a spectator. It finishes immediately.
 */
using System.Collections;
using Pelnerix.OMG.Games;
using static Pelnerix.OMG.Games.GamesInitPublicProtocol;
using static Pelnerix.OMG.Games.GamesPublicProtocol;
using Pelnerix.OMG.Network;

namespace Assets.Code.Game.Main.FightStates
{
	public class StartFightState : FightStateBehaviour
	{
		public StartFightState()
		{
		}

		public override IEnumerator Enter()
		{
			var fightInfo = OmgMain.FightInfo;
            if (fightInfo != null && !fightInfo.IsSpectator)
            {
                PlayerReadyCmd readyMessage = PlayerReadyCmd.CreateBuilder().SetPhase(PlayerReadyCmd.Types.PhaseDone.DOFUS_COMPLETE).Build();
                OmgMain.Connection.Send(readyMessage, OmgServerConnection.GAME_SERVICE_ID, false);
            }
			yield break;
		}

        /// <summary>
        /// There is nothing to undo when leaving.
        /// </summary>
        protected override IEnumerator Terminate(bool transition, FightStateBehaviour nextState)
        {
            yield break;
        }
	}
}
