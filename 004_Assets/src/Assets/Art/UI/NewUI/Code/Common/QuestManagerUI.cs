/*
 * Plays reward and quest popups one at a time once the player is past the match tutorial. Each
 * CheckQuests call starts at most one display, in this priority: queued evolutive card changes,
 * then season rewards, then succeeded or new quests. Each display coroutine sets m_running, raises
 * OnDisplayStarted, waits for the popup, clears the flag, raises OnDisplayFinished and calls
 * CheckQuests again. That last call chains any pending displays. Checks are triggered by quest
 * updates, by card collection updates and by unfreezing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Game.Extensions;
using Assets.Code.Game.Main;
using Assets.Code.Game.Quests;
using Pelnerix.Framework.Helpers.Extensions;
using JetBrains.Annotations;

namespace Assets.Art.UI.NewUI.Code.Common {
	public class QuestManagerUI : MonoBehaviourUI {
		// Members

		private MainStateMachine m_mainStateMachine;
		private bool m_running;
		private bool m_freezed;
		/// <summary>
		/// Card changes received in a collection state wait here, and each display pass dequeues
		/// one.
		/// </summary>
		private Queue<EvolutiveCardsModifications> m_evolutiveCardModifications = new Queue<EvolutiveCardsModifications>();

		// Accessors

		public bool Running {
			get { return this.m_running; }
		}

		public bool Freezed {
			get { return this.m_freezed; }
			// Setting the same value does nothing, and unfreezing re-runs CheckQuests so anything
			// that arrived while frozen can show.
			set {
				if (value == this.m_freezed)
					return;
				this.m_freezed = value;
				if (!this.m_freezed)
					this.CheckQuests();
			}
		}

		/// <summary>
		/// Back at the intro's login, where the game menu's disconnect goes.
		/// </summary>
		bool AtLogin {
			get { return this.m_mainStateMachine != null && this.m_mainStateMachine.CurrentState is IntroState; }
		}

		// Events

		public event Action OnDisplayStarted;
		public event Action OnDisplayFinished;

		// Behaviours

		[UsedImplicitly]
		void Awake() {
			this.m_mainStateMachine = MainStateMachine.Instance;
			OmgMain.QuestManager.OnUpdateQuests += OnUpdateQuests;
			// Covers a profile that loads later; if it is already loaded, the listener is attached
			// right away below.
			OmgMain.OnPlayerProfileLoaded += InitPlayerProfileListeners;
			if(OmgMain.PlayerProfile != null)
				InitPlayerProfileListeners();
		}

		void InitPlayerProfileListeners() {
			OmgMain.PlayerProfile.OnEvolutiveCardCollectionUpdate += OnEvolutiveCardCollectionUpdate;
		}

		void OnEvolutiveCardCollectionUpdate(EvolutiveCardsModifications obj) {
			// Initial modifications are ignored, and changes arriving outside a collection state
			// are dropped rather than queued.
			if (this.m_mainStateMachine == null || !(this.m_mainStateMachine.CurrentState is BaseCollectionState) || obj.Initial)
				return;
			this.m_evolutiveCardModifications.Enqueue(obj);
			this.CheckQuests();
		}

		void OnUpdateQuests(bool dailyResetAvailable) {
			// Updates during login, intro, fight or tutorial menu start nothing; pending quests
			// wait for a later check.
			if (this.m_mainStateMachine == null ||
			    this.m_mainStateMachine.CurrentState is LoginState ||
			    this.m_mainStateMachine.CurrentState is IntroState ||
			    this.m_mainStateMachine.CurrentState is FightState ||
			    this.m_mainStateMachine.CurrentState is TutoMenuState)
				return;
			this.CheckQuests();
		}

		// Operations

		public bool CheckQuests() {
			// Only one display runs at a time; the running coroutine calls CheckQuests when it
			// ends, so nothing pending is lost.
			if (this.m_running)
				return false;
			if (this.m_freezed)
				return false;
			// A display ended by a disconnect chains on to no other over the login.
			if (this.AtLogin)
				return false;
			// Before the match tutorial is done, no popup is shown and false is returned.
			if (!OmgMain.PlayerProfile.TutoStep.IsAfterMatchTutorial())
				return false;

			// Returns true as soon as one display has started, so lower priorities wait for the
			// next pass.
			if (this.m_evolutiveCardModifications.Any()) {
				StartCoroutine(this.DisplayEvolutiveCardRewards(this.m_evolutiveCardModifications.Dequeue()));
				return true;
			}

			if (OmgMain.PlayerProfile.SeasonsToReward.Any()) {
				StartCoroutine(this.DisplaySeasonRewardsCoroutine());
				return true;
			}


			PlayerQuest[] succeedQuests = OmgMain.QuestManager.GetSucceedPlayerQuests();
			PlayerQuest[] newQuests = OmgMain.QuestManager.GetNewPlayerQuests();
			if (succeedQuests.Any() || newQuests.Any()) {
				this.Display(succeedQuests, newQuests);
				return true;
			}
			return false;
		}

		void Display(PlayerQuest[] succeedQuests, PlayerQuest[] newQuests) {
			this.StartCoroutine(this.DisplayCoroutine(succeedQuests, newQuests));
		}

		IEnumerator DisplaySeasonRewardsCoroutine()
		{
			this.m_running = true;
			this.OnDisplayStarted.SafeInvoke();
			// Only the first pending season is shown here, and the closing CheckQuests starts
			// another pass while seasons remain.
			if(OmgMain.PlayerProfile.SeasonsToReward.Count > 0)
				yield return new SeasonRewardDisplay(OmgMain.PlayerProfile.SeasonsToReward[0]).Execute(null);
			this.m_running = false;
			this.OnDisplayFinished.SafeInvoke();
			this.CheckQuests();
		}

		IEnumerator DisplayCoroutine(PlayerQuest[] quests, PlayerQuest[] newQuests) {
			this.m_running = true;
			this.OnDisplayStarted.SafeInvoke();
			yield return QuestManagerUI.DisplayQuests(quests, false);
			// The game menu's disconnect during the rewards ends the sequence: the new quests don't open over the login.
			if (!this.AtLogin)
				yield return QuestManagerUI.DisplayNewQuests(newQuests);
			this.m_running = false;
			this.OnDisplayFinished.SafeInvoke();
			this.CheckQuests();
		}

		IEnumerator DisplayEvolutiveCardRewards(EvolutiveCardsModifications modifications) {
			this.m_running = true;
			this.OnDisplayStarted.SafeInvoke();
			RewardDisplayHelper rewardDisplay = new RewardDisplayHelper();
			yield return rewardDisplay.Execute(RewardDisplayHelper.createEvolutiveCardGain(modifications), null, UICreator.CanvasLevel.Standard);
			this.m_running = false;
			this.OnDisplayFinished.SafeInvoke();
			this.CheckQuests();
		}

		/// <summary>
		/// An empty array ends at once without creating a popup, so the sequence moves straight to
		/// the next step.
		/// </summary>
		public static IEnumerator DisplayQuests(PlayerQuest[] quests, bool isTuto) {
			if (quests.Length == 0)
				yield break;
			yield return new QuestRewardDisplay(quests, isTuto).Execute(null);
		}

		public static IEnumerator DisplayNewQuests(PlayerQuest[] newQuests) {
			if (newQuests.Length == 0)
				yield break;
			// New quests open on the top canvas level, and card rewards open on the standard one.
			yield return new NewQuestDisplayHelper().Execute(newQuests, null, UICreator.CanvasLevel.Top);
		}
	}
}
