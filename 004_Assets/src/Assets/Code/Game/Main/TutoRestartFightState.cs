/*
 * Restarts a tutorial fight without showing any menu. On entry it creates a matchmaking frame and
 * at once asks it to create the game for the player's current tutorial step, using the first
 * preset deck whose god is Enutrof. When the frame reports success the state moves to the tutorial
 * fight state, and Terminate unhooks and disposes the frame.
 */
using Pelnerix.OMG.Audio;
using static Pelnerix.OMG.Games.Common;
using Pelnerix.OMG.Network;
using com.pelnerix.omg.data;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using UnityEngine;

namespace Assets.Code.Game.Main
{
	public class TutoRestartFightState : MainStateBehaviour
	{

		private MatchMakingFrame m_frame;

		private bool BeginTuto
		{
			get
			{
				return OmgMain.PlayerProfile.TutoStep == TutorialStep.Tuto1;
			}
		}

		private bool EndFightTuto
		{
			get
			{
				return (int)OmgMain.PlayerProfile.TutoStep >= (int)TutorialStep.Tuto3Complete;
			}
		}

		public override IEnumerator Enter()
		{
			SetFrame();
			var tutoDeck = OmgMain.DeckConfiguration.DeckPresets.FirstOrDefault(d => d.God == God.Enutrof);
			// GameType throws InvalidEnumArgumentException for any step other than Tuto1, Tuto2,
			// Tuto2Reward, Tuto3 and Tuto3Reward; for example, Tuto3Complete throws here.
			m_frame.CreateGameCmd(GameType, tutoDeck);
			yield break;
		}

		protected override IEnumerator Terminate(bool transition, global::Pelnerix.Core.Option<MainStateBehaviour> nextState)
		{
			m_frame.GameCreationSuccess -= onMatchMakingSuccess;
			Dispose(ref m_frame);
			yield break;
		}

		private void onMatchMakingSuccess()
		{
			Goto<TutoStates.TutoFightState>();
		}

		private GameType GameType
		{
			get
			{
				switch (OmgMain.PlayerProfile.TutoStep)
				{
					case TutorialStep.Tuto1:
						return GameType.TUTORIAL_STEP_1;
					case TutorialStep.Tuto2:
					case TutorialStep.Tuto2Reward:
						return GameType.TUTORIAL_STEP_2;
					case TutorialStep.Tuto3:
					case TutorialStep.Tuto3Reward:
						return GameType.TUTORIAL_STEP_3;
					default:
						throw new InvalidEnumArgumentException("TutoStep not handled " + OmgMain.PlayerProfile.TutoStep);
				}
			}
		}

		private void SetFrame()
		{
			m_frame = new MatchMakingFrame(OmgMain.Connection);
			m_frame.GameCreationSuccess += onMatchMakingSuccess;
		}
	}
}
