/*
 * Wraps the fight frame's start-of-turn handling so optional tutorial hooks on TutoManager can run
 * their own coroutines before and after the base handling.
 */
using System.Collections;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.GamesPlayingPublicProtocol;
using Assets.Code.Game.Main.FightStates;

namespace Pelnerix.OMG.Network
{
	public class TutoFightFrame : FightFrame
	{
		public TutoFightFrame(IOmgConnection connection, FightStateMachine fightStateMachine) : base(connection, fightStateMachine)
		{
		}

		protected override IEnumerator OnStartOfTurnEvent(StartOfTurnEvent msg)
		{
			if (TutoManager.Instance.OnBeforeStartOfTurn != null)
			{
				yield return TutoManager.Instance.OnBeforeStartOfTurn(msg);
			}
			// Each hook finishes before the next step, so the base handling waits for the
			// before-hook; a null hook is simply skipped.
			yield return base.OnStartOfTurnEvent(msg);
			if (TutoManager.Instance.OnAfterStartOfTurn != null)
			{
				yield return TutoManager.Instance.OnAfterStartOfTurn(msg);
			}
		}
	}
}
