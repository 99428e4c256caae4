/*
 * Runs the tutorial menu state. On entry it sets up the top bar and opens either the intro screen,
 * for the first step, or the tutorial menu, then waits for the tutorial audio banks to load. A
 * menu click either asks the matchmaking frame to create the game for the current tutorial step
 * or, once the fight tutorials are done, unloads the tutorial banks and goes back to the main
 * menu. A successful game creation moves to the tutorial fight state, and Terminate unhooks the
 * frame and closes the menu.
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
	public class TutoMenuState : MainStateBehaviour
	{
		private AbstractTutoUI m_tutoUI;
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
				// Compares the underlying integer values, so every step declared at or after
				// Tuto3Complete counts as finished.
				return (int)OmgMain.PlayerProfile.TutoStep >= (int)TutorialStep.Tuto3Complete;
			}
		}

		public override IEnumerator Enter()
		{
			UICreator ucreator = UICreator.Instance;

			if (ucreator.TopUI)
			{
				ucreator.TopUI.CurrencyCount.Hide = true;
				ucreator.TopUI.GameMenu.setState(GameMenuUI.State.TutoMenu);
				ucreator.TopUI.GameMenuInteractable = true;
				ucreator.SetChatActive(false);
			}

			// Once the fight tutorials are done no match is started from here, so no matchmaking
			// frame is created. It exists before the menu opens, as the menu takes clicks while the
			// banks below load.
			if (!EndFightTuto)
				SetFrame();

			// The intro screen closes into onTutoIntro1Done, which then opens the menu; in either
			// branch Enter waits until the opening animation stops playing.
			if (BeginTuto)
				yield return CreateTutoUI<TutoIntroUI>(ResourcesLoader.UIMenu.TutoIntroUI, TutorialStep.Tuto1, onTutoIntro1Done);
			else
				yield return OpenTutoMenu(onMenuClick);

			AudioManager aM = OmgMain.AudioManager;
			if (null != aM && aM.initialized)
			{
				AudioManager.AsyncBankLoadOperation bankLoadOp = aM.LoadBanks(AudioConfiguration.Category.Tutorial);
				// Enter does not finish until the tutorial banks report done; onMenuClick unloads
				// them when leaving for the main menu.
				while (!bankLoadOp.isDone)
					yield return null;
			}
		}

		protected override IEnumerator Terminate(bool transition, global::Pelnerix.Core.Option<MainStateBehaviour> nextState)
		{
			if (m_frame != null)
			{
				// Unsubscribed before disposal so a late game-creation success cannot call Goto
				// from a state that has already exited.
				m_frame.GameCreationSuccess -= onMatchMakingSuccess;
				Dispose(ref m_frame);
			}

			if (m_tutoUI != null)
			{
				// Close events are removed first so closing the menu here does not fire
				// onMenuClick and start a game or a state change during exit.
				m_tutoUI.RemoveAllCloseEvent();
				yield return CloseUI(m_tutoUI, transition);
				m_tutoUI = null;
			}
		}

		private void onTutoIntro1Done()
		{
			UICreator.Instance.UnloadUI(ResourcesLoader.UIMenu.TutoIntroUI);
			// Started without waiting, because a close callback cannot yield.
			OpenTutoMenu(onMenuClick);
		}

		private void onMenuClick()
		{
			if (!EndFightTuto)
			{
				var tutoDeck = OmgMain.DeckConfiguration.DeckPresets.FirstOrDefault(d => d.God == God.Enutrof);
				// m_frame exists here because Enter creates it under the same EndFightTuto test;
				// GameType throws for any step it does not map.
				m_frame.CreateGameCmd(GameType, tutoDeck);
			}
			else
			{
				AudioManager aM = OmgMain.AudioManager;
				if (null != aM && aM.initialized)
					aM.UnloadBanks(AudioConfiguration.Category.Tutorial);
				Goto<MainMenuState>();
			}
		}

		private void onMatchMakingSuccess()
		{
			Goto<TutoStates.TutoFightState>();
		}

		private IEnumerator CreateTutoUI<T>(ResourcesLoader.UIMenu menu, TutorialStep initState, System.Action onClose) where T : AbstractTutoUI
		{
			UICreator uICreator = UICreator.Instance;
			// Unloads a copy that is already loaded, so each call works on a freshly loaded UI.
			if (menu.IsLoaded())
				uICreator.UnloadUI(menu);
			var uiRoot = uICreator.LoadUI<ViewBehaviour>(menu);
			yield return null;
			T tutoUI = uiRoot.GetComponentInChildren<T>();

			tutoUI.Init(initState);
			if (null != onClose)
				tutoUI.AddCloseEvent(onClose);

			while (tutoUI.CurrentAnimationState == AbstractTutoUI.AnimationState.Playing)
				yield return null;

			// Only the menu is kept for Terminate to close; the intro UI is unloaded by
			// onTutoIntro1Done instead.
			if(menu == ResourcesLoader.UIMenu.TutoMenuUI)
				m_tutoUI = tutoUI;
		}

		private Coroutine OpenTutoMenu(System.Action onClose)
		{
			return StartCoroutine(CreateTutoUI<TutoMenuUI>(ResourcesLoader.UIMenu.TutoMenuUI, OmgMain.PlayerProfile.TutoStep, onClose));
		}

		private GameType GameType
		{
			get
			{
				// Reward steps map to the game of their own step, e.g. Tuto2Reward gives
				// TUTORIAL_STEP_2; any other step throws InvalidEnumArgumentException.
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
