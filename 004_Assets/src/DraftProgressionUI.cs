/*
 * Drives the draft progression screen. It lays out fight rows in a scroll list, the phase title,
 * the victory and defeat reward slots, the current reward chest and the token bar, and turns its
 * buttons into the public Action callbacks. Initialize wires the buttons. Each call to SetInfos
 * then rebuilds every row and chest from the draft state. When the last result has not been seen
 * yet, SetInfos leaves the newest elements prepared but unplayed, and ShowLastFight must follow to
 * animate them. The all-in and resign confirmations are popups held in fields so that only one of
 * each exists, and Close tears them down.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

public class DraftProgressionUI : AnimatedMenu
{
	[SerializeField]
	[HeaderAttribute("Draft Progression")]
	protected Text m_title;

	[SerializeField]
	protected DraftPhaseLayout m_phaseLayout;

	[SerializeField]
	protected RectTransform m_fightsScrollContent;

	[SerializeField]
	protected Button m_resignButton;

	[SerializeField]
	protected Button m_gainsButton;

	[SerializeField]
	protected Button m_exitButton;

	[SerializeField]
	protected Button m_exitMobileButton;

	[SerializeField]
	[HeaderAttribute("Draft Rewards")]
	protected GameObject m_rewardsContainer;

	[SerializeField]
	protected DraftRewardVictorySlot m_rewardVictoriesSlot;

	[SerializeField]
	protected DraftRewardDefeatSlot[] m_rewardDefeatSlots;

	[SerializeField]
	protected RectTransform m_rewardChestDummy;

	[SerializeField]
	protected DraftRewardChest[] m_rewardChestPrefabs;

	[SerializeField]
	protected DraftTokenBar m_tokenBar;

	[SerializeField]
	[HeaderAttribute("Draft Deck")]
	protected Button m_deckButton;

	[SerializeField]
	protected Button m_manaCurveButton;

	[SerializeField]
	protected Image m_deckButtonPicto;

	[SerializeField]
	protected Sprite m_deckButtonSpriteDeck;

	[SerializeField]
	protected Sprite m_deckButtonSpriteChest;

	[SerializeField]
	protected Text m_deckName;

	[SerializeField]
	protected Image m_deckIllu;

	[SerializeField]
	protected Image m_deckBorder;

	[SerializeField]
	protected DeckWindow_Standalone m_deckWindowStandalone;

	[SerializeField]
	protected DeckWindow_Mobile m_deckWindowMobile;

	[SerializeField]
	[HeaderAttribute("Prefabs")]
	protected DraftFightResult m_fightResultPrefab;

	[SerializeField]
	protected DraftNextFight m_nextFightPrefab;

	[SerializeField]
	protected DraftPendingFight m_pendingFightPrefab;

	public Action OnPlayRequested;

	public Action OnAllInPlayRequested;

	public Action OnResignRequested;

	public Action OnGainsRequested;

	public Action OnExitRequested;

	private DraftNextFight m_nextFight;

	private DraftRewardChest m_currentChest;

	/// <summary>
	/// Chest of the reward phase before the last fight; set only when that unseen fight changed the
	/// reward phase, so ShowLastFight can swap the two chests.
	/// </summary>
	private DraftRewardChest m_previousChest;

	private Coroutine m_allInPopupLoadCoroutine;

	private DraftAllInPopup m_allInPopup;

	private PopupInfoUI m_resignPopup;

	private List<DraftPendingFight> m_pendingFights = new List<DraftPendingFight>(3);

	/// <summary>
	/// Result rows in newest-first order, so index 0 is the latest fight once SetInfos has added
	/// results; ShowLastFight relies on that.
	/// </summary>
	private List<DraftFightResult> m_fightResults = new List<DraftFightResult>(Assets.Code.Game.Main.DraftState.MaxFightCount);

	/// <summary>
	/// Token count from the last SetInfos call, shown by the all-in popup.
	/// </summary>
	private uint m_tokens;

	/// <summary>
	/// Resign, gains, deck and mana curve buttons start hidden and SetInfos reveals the ones that
	/// apply; only the exit button of the active UI mode gets a listener.
	/// </summary>
	public IEnumerator Initialize()
	{
		m_resignButton.gameObject.SetActive(false);
		m_gainsButton.gameObject.SetActive(false);
		m_resignButton.onClick.AddListener(OnResignButtonClicked);
		m_gainsButton.onClick.AddListener(OnGainsButtonClicked);
		m_deckButton.onClick.AddListener(OnDeckButtonClicked);
		m_rewardsContainer.SetActive(true);
		m_deckWindowStandalone.gameObject.SetActive(false);
		m_deckWindowMobile.gameObject.SetActive(false);
		m_deckButton.gameObject.SetActive(false);
		m_manaCurveButton.gameObject.SetActive(false);
		if (PlayerPreferences.UseMobileUI)
		{
			m_exitButton.gameObject.SetActive(false);
			m_exitMobileButton.gameObject.SetActive(true);
			m_exitMobileButton.onClick.AddListener(OnExitButtonClicked);
		}
		else
		{
			m_exitButton.gameObject.SetActive(true);
			m_exitMobileButton.gameObject.SetActive(false);
			m_exitButton.onClick.AddListener(OnExitButtonClicked);
		}
		yield break;
	}

	/// <summary>
	/// Fills the read-only deck window of the current UI mode with a custom deck named after the
	/// god. The name is upper-cased with the invariant culture so it does not depend on the
	/// player's locale, and the coroutine yields each frame until the window's assets finish
	/// loading.
	/// </summary>
	public IEnumerator SetGodAndDeckTradingCards(God god, List<TradingCardId> tradingCardIds)
	{
		DeckWindow deckWindow;
		if (PlayerPreferences.UseMobileUI)
		{
			deckWindow = m_deckWindowMobile;
		}
		else
		{
			deckWindow = m_deckWindowStandalone;
		}
		string godName = i18n.DisplayedText(god).ToUpper(CultureInfo.InvariantCulture);
		m_deckName.text = godName;
		deckWindow.Editable = false;
		deckWindow.setDeck(Deck.Custom(god, godName, tradingCardIds));
		while (deckWindow.IsLoadingAssets())
		{
			yield return null;
		}
	}

	/// <summary>
	/// Destroys every row, the next-fight entry and both chests left by the previous call, so the
	/// screen is rebuilt from scratch on each refresh.
	/// </summary>
	public void SetInfos(uint tokens, List<Assets.Code.Game.Main.DraftState.FightResult> doneFights, bool lastResultSeen, bool draftOver, uint bet, uint tokenCountPerKama, bool opened, string nextOpening)
	{
		foreach (DraftPendingFight pendingFight in m_pendingFights)
		{
			UnityEngine.Object.Destroy(pendingFight.gameObject);
		}
		m_pendingFights.Clear();
		foreach (DraftFightResult fightResult in m_fightResults)
		{
			UnityEngine.Object.Destroy(fightResult.gameObject);
		}
		m_fightResults.Clear();
		if (null != m_nextFight)
		{
			UnityEngine.Object.Destroy(m_nextFight.gameObject);
			m_nextFight = null;
		}
		if (m_currentChest != null)
		{
			UnityEngine.Object.Destroy(m_currentChest.gameObject);
			m_currentChest = null;
		}
		if (m_previousChest != null)
		{
			UnityEngine.Object.Destroy(m_previousChest.gameObject);
			m_previousChest = null;
		}
		// Fights come in phases of three. With the result seen, the phase is the one holding the
		// next fight: 4 done fights give 4 / 3 = 1. A finished draft with a multiple of three,
		// such as 12, steps back to phase 3 because no later phase exists. When the result is
		// unseen, the not-seen branch reads doneFights[count - 1], so it needs at least one done
		// fight.
		int count = doneFights.Count;
		int phase;
		if (lastResultSeen)
		{
			int seenPhase = count / 3;
			if (draftOver && count % 3 == 0)
			{
				seenPhase--;
			}
			phase = seenPhase;
		}
		else
		{
			int lastFightPhase = (count - 1) / 3;
			phase = (draftOver ? lastFightPhase : (count / 3));
		}
		string title = GameSingleton.GetText(i18nTextKey.DRAFT_PROGRESSION_TITLE);
		// Every phase past 2 shows IV.
		switch (phase)
		{
		case 0:
			title += " I";
			break;
		case 1:
			title += " II";
			break;
		case 2:
			title += " III";
			break;
		default:
			title += " IV";
			break;
		}
		m_title.text = title;
		// All-in is offered only in the fourth phase and only while tokens remain.
		bool allInEnabled = phase == 3 && tokens != 0;
		// Rows still to play in this phase besides the next fight. With 4 fights done and the
		// draft running, phase is 1 and one of its fights is done, so 2 - 1 = 1 pending row. A
		// finished draft has no next fight, hence 3 minus the done ones.
		int pendingFightCount = (draftOver ? 3 : 2) - (count - phase * 3);
		// Pending rows are added first and numbered downward (3, then 2), so the list reads from
		// the last fight of the phase toward the next one.
		for (int j = 0; j < pendingFightCount; j++)
		{
			DraftPendingFight draftPendingFight = UnityEngine.Object.Instantiate(m_pendingFightPrefab);
			draftPendingFight.transform.SetParent(m_fightsScrollContent, false);
			draftPendingFight.SetInfos(3 - j);
			m_pendingFights.Add(draftPendingFight);
		}
		if (!draftOver)
		{
			DraftNextFight nextFight = UnityEngine.Object.Instantiate(m_nextFightPrefab);
			nextFight.transform.SetParent(m_fightsScrollContent, false);
			// The next fight's number within its phase is 3 - pendingFightCount, one past the
			// fights done there; in the example above it is 2.
			nextFight.SetInfos(phase, 3 - pendingFightCount, bet, allInEnabled, tokens, opened, nextOpening);
			if (!lastResultSeen)
			{
				nextFight.PrepareForAnimation();
			}
			nextFight.OnPlayRequested += OnPlayButtonClicked;
			if (allInEnabled)
			{
				nextFight.OnAllInPlayRequested += OnAllInButtonClicked;
			}
			m_nextFight = nextFight;
			// Hovering the all-in choice previews it on the token bar, and leaving it restores the
			// bar.
			m_nextFight.OnAllInMouseOver += delegate
			{
				m_tokenBar.showAllIn(true);
			};
			m_nextFight.OnAllInMouseOut += delegate
			{
				m_tokenBar.showAllIn(false);
			};
		}
		int victoryCount = 0;
		int defeatCount = 0;
		bool animationPrepared = lastResultSeen;
		// Results are added newest first. When the last result is unseen, only that first row is
		// prepared for animation and left out of the phase layout for ShowLastFight; every older
		// result is marked directly.
		for (int fightIndex = count - 1; fightIndex >= 0; fightIndex--)
		{
			Assets.Code.Game.Main.DraftState.FightResult doneFight = doneFights[fightIndex];
			// Example: index 7 lies in phase 2 and is its second fight, shown as number 2.
			int fightPhase = fightIndex / 3;
			int fightInPhase = fightIndex - 3 * fightPhase;
			if (doneFight.win)
			{
				victoryCount++;
			}
			else
			{
				defeatCount++;
			}
			DraftFightResult draftFightResult = UnityEngine.Object.Instantiate(m_fightResultPrefab);
			draftFightResult.transform.SetParent(m_fightsScrollContent, false);
			draftFightResult.SetResult(fightPhase, 1 + fightInPhase, doneFight.win, doneFight.opponent, doneFight.turns, doneFight.duration, doneFight.allIn, doneFight.tokensModification);
			if (!animationPrepared)
			{
				draftFightResult.PrepareForAnimation();
				animationPrepared = true;
			}
			else
			{
				m_phaseLayout.SetFightResult(fightIndex, doneFight.win);
			}
			m_fightResults.Add(draftFightResult);
		}
		m_phaseLayout.currentPhase = phase;
		if (!lastResultSeen)
		{
			// The layout stays on the last fight's phase until ShowLastFight unlocks the new one.
			m_phaseLayout.SetActivatedPhase((count - 1) / 3);
		}
		m_rewardVictoriesSlot.setInfo(victoryCount);
		// The first defeatCount defeat slots are shown filled.
		for (int k = 0; k < m_rewardDefeatSlots.Length; k++)
		{
			m_rewardDefeatSlots[k].setInfo(k < defeatCount);
		}
		// For an unseen result, everything is set to its state before the last fight so it can
		// animate: a win takes one victory back, and a loss prepares the slot of that defeat if
		// one exists.
		if (!lastResultSeen)
		{
			int previousVictoryCount;
			Assets.Code.Game.Main.DraftState.FightResult lastFight = doneFights[doneFights.Count - 1];
			if (lastFight.win)
			{
				previousVictoryCount = victoryCount - 1;
				m_rewardVictoriesSlot.PrepareForAnimation();
			}
			else
			{
				previousVictoryCount = victoryCount;
				if (defeatCount <= m_rewardDefeatSlots.Length)
				{
					m_rewardDefeatSlots[defeatCount - 1].PrepareForAnimation();
				}
			}
			int rewardPhase = Assets.Code.Game.Main.DraftState.GetRewardPhase(count, victoryCount);
			int previousRewardPhase = Assets.Code.Game.Main.DraftState.GetRewardPhase(count - 1, previousVictoryCount);
			m_currentChest = InstantiateChest(rewardPhase);
			// If the last fight moved the reward to another phase, the old chest shows and the new
			// one stays hidden until ShowLastFight swaps them; otherwise the new chest shows at
			// once.
			if (rewardPhase != previousRewardPhase)
			{
				m_previousChest = InstantiateChest(previousRewardPhase);
				m_previousChest.gameObject.SetActive(true);
				m_currentChest.gameObject.SetActive(false);
			}
			else
			{
				m_currentChest.gameObject.SetActive(true);
			}
			// Subtracting the last fight's token change gives the count before it, from which the
			// token bar animates to the current count.
			uint previousTokens = tokens - (uint)lastFight.tokensModification;
			m_tokenBar.prepareInfo(previousTokens, tokens, tokenCountPerKama);
		}
		else
		{
			int currentRewardPhase = Assets.Code.Game.Main.DraftState.GetRewardPhase(count, victoryCount);
			m_currentChest = InstantiateChest(currentRewardPhase);
			m_currentChest.gameObject.SetActive(true);
			m_tokenBar.setInfo(tokens, tokenCountPerKama);
		}
		m_tokens = tokens;
		// The deck button stays locked until the last result has been shown.
		m_deckButton.interactable = lastResultSeen;
		m_deckButton.gameObject.SetActive(true);
		// Re-enables the buttons that resign confirmation and the gains click disabled.
		m_resignButton.interactable = true;
		m_gainsButton.interactable = true;
		if (draftOver)
		{
			m_resignButton.gameObject.SetActive(false);
			m_gainsButton.gameObject.SetActive(true);
		}
		else
		{
			m_resignButton.gameObject.SetActive(true);
			m_gainsButton.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Plays in turn the animations that SetInfos prepared: the newest result row, its mark in the
	/// phase layout, the token bar, a phase unlock, the next-fight entry, the victory or defeat
	/// slot and the chest swap. It must follow a SetInfos call made with lastResultSeen false and
	/// the same fights, because it reads m_fightResults[0] and the prepared chests.
	/// </summary>
	public IEnumerator ShowLastFight(List<Assets.Code.Game.Main.DraftState.FightResult> doneFights, bool draftOver)
	{
		int doneFightCount = doneFights.Count;
		// currentPhase holds the last fight and actualPhase the next one. They differ only when a
		// running draft has just completed a phase: 3 fights give 0 and 1.
		int currentPhase = (doneFightCount - 1) / 3;
		int actualPhase = (draftOver ? currentPhase : (doneFightCount / 3));
		Assets.Code.Game.Main.DraftState.FightResult fightResult = doneFights[doneFightCount - 1];
		DraftFightResult fightResultUI = m_fightResults[0];
		int defeatCount = 0;
		for (int i = 0; i < doneFights.Count; i++)
		{
			if (!doneFights[i].win)
			{
				defeatCount++;
			}
		}
		yield return fightResultUI.LaunchAnimation();
		yield return m_phaseLayout.AnimateFightResult(doneFightCount - 1, fightResult.win);
		yield return m_tokenBar.LaunchTokenAnim();
		if (actualPhase != currentPhase)
		{
			yield return m_phaseLayout.UnlockPhase(actualPhase);
			m_phaseLayout.ShowPhase(actualPhase);
			yield return new WaitForSeconds(m_phaseLayout.PhaseTransitionDuration);
		}
		if (!draftOver)
		{
			yield return m_nextFight.LaunchAnimation();
		}
		if (fightResult.win)
		{
			yield return m_rewardVictoriesSlot.LaunchAnimation();
		}
		else if (defeatCount <= m_rewardDefeatSlots.Length)
		{
			yield return m_rewardDefeatSlots[defeatCount - 1].LaunchAnimation();
		}
		// The close and show animations run in parallel; the loop waits on the old chest alone
		// before hiding it.
		if (m_previousChest != null)
		{
			m_currentChest.gameObject.SetActive(true);
			StartCoroutine(m_previousChest.LaunchCloseAnim());
			StartCoroutine(m_currentChest.LaunchShowAnim());
			while (m_previousChest.CurrentState != DraftRewardChest.State.Closed && m_previousChest.CurrentState != DraftRewardChest.State.Idle)
			{
				yield return null;
			}
			m_previousChest.gameObject.SetActive(false);
		}
		// Unlocks the deck button that SetInfos disabled while the result was unseen.
		m_deckButton.interactable = true;
	}

	/// <summary>
	/// Dismisses any open confirmation popup first. An all-in popup that is still loading does not
	/// exist yet, so its loading coroutine is stopped instead.
	/// </summary>
	public override void Close()
	{
		if (null != m_resignPopup)
		{
			OnResignCancel();
		}
		if (null != m_allInPopup)
		{
			OnAllInCancel();
		}
		else if (m_allInPopupLoadCoroutine != null)
		{
			StopCoroutine(m_allInPopupLoadCoroutine);
			m_allInPopupLoadCoroutine = null;
		}
		base.Close();
	}

	public void OnDraftOpenedStateChanged(bool opened, string nextOpening)
	{
		if (null != m_nextFight)
		{
			m_nextFight.OnDraftOpenedStateChanged(opened, nextOpening);
		}
	}

	private void OnPlayButtonClicked()
	{
		OnPlayRequested.SafeInvoke();
	}

	/// <summary>
	/// Ignored while a popup is open or still loading, so repeated clicks do not stack popups.
	/// </summary>
	private void OnAllInButtonClicked()
	{
		if (!(null != m_allInPopup) && m_allInPopupLoadCoroutine == null)
		{
			m_allInPopupLoadCoroutine = StartCoroutine(ShowAllInPopup());
		}
	}

	/// <summary>
	/// Loads the popup asynchronously, fills it with the stored token count and hooks up its
	/// answers; clearing the coroutine field last marks loading as done.
	/// </summary>
	private IEnumerator ShowAllInPopup()
	{
		UICreator creator = UICreator.Instance;
		yield return creator.CreateUIAsync<DraftAllInPopup>(ResourcesLoader.UIMenu.Draft_AllInPopupUI, UICreator.CanvasLevel.OwnCanvas, null, false);
		DraftAllInPopup popup = creator.GetUI<DraftAllInPopup>(ResourcesLoader.UIMenu.Draft_AllInPopupUI);
		popup.SetInfo(m_tokens);
		popup.SetOnYesAction(OnAllInConfirmation);
		popup.SetOnNoAction(OnAllInCancel);
		popup.Open();
		m_allInPopup = popup;
		m_allInPopupLoadCoroutine = null;
	}

	/// <summary>
	/// Unloading waits for the close animation through OnCloseComplete. The field is cleared at
	/// once, so Close and the click guard treat the popup as gone.
	/// </summary>
	private void OnAllInConfirmation()
	{
		m_allInPopup.OnCloseComplete += OnAllInPopupClosed;
		m_allInPopup.Close();
		m_allInPopup = null;
		OnAllInPlayRequested.SafeInvoke();
	}

	/// <summary>
	/// Tells the next-fight entry that its all-in request was dropped, then closes and unloads the
	/// popup the same way as a confirmation.
	/// </summary>
	private void OnAllInCancel()
	{
		m_nextFight.NotifyAllInPlayRequestCancelled();
		m_allInPopup.OnCloseComplete += OnAllInPopupClosed;
		m_allInPopup.Close();
		m_allInPopup = null;
	}

	private void OnAllInPopupClosed()
	{
		UICreator.Instance.UnloadUI(ResourcesLoader.UIMenu.Draft_AllInPopupUI);
	}

	private void OnResignButtonClicked()
	{
		// Needs the game singleton for the texts and opens at most one resign popup at a time.
		if (GameSingleton.HasInstance && !(null != m_resignPopup))
		{
			string title = GameSingleton.GetText(i18nTextKey.DRAFT_PROGRESSION_RESIGN_CONFIRMATION_TITLE);
			string message = GameSingleton.GetText(i18nTextKey.DRAFT_PROGRESSION_RESIGN_CONFIRMATION_MESSAGE);
			string yesButtonText = GameSingleton.GetText(i18nTextKey.DRAFT_PROGRESSION_RESIGN);
			string noButtonText = GameSingleton.GetText(i18nTextKey.CANCEL);
			PopupInfoUI popupInfoUI = PopupInfoUI.DisplayWarning(title, message, string.Empty, yesButtonText, noButtonText);
			popupInfoUI.setOnYesAction(OnResignConfirmation);
			popupInfoUI.setOnNoAction(OnResignCancel);
			m_resignPopup = popupInfoUI;
		}
	}

	/// <summary>
	/// Both buttons are disabled so the request cannot be sent twice; SetInfos re-enables them.
	/// </summary>
	private void OnResignConfirmation()
	{
		m_gainsButton.interactable = false;
		m_resignButton.interactable = false;
		m_resignPopup.Close();
		m_resignPopup = null;
		OnResignRequested.SafeInvoke();
	}

	private void OnResignCancel()
	{
		m_resignPopup.Close();
		m_resignPopup = null;
	}

	private void OnGainsButtonClicked()
	{
		// Disabling both buttons blocks a second request until SetInfos runs again.
		m_gainsButton.interactable = false;
		m_resignButton.interactable = false;
		OnGainsRequested.SafeInvoke();
	}

	/// <summary>
	/// Toggles between the rewards panel and the deck window of the current UI mode. The pictogram
	/// shows the view a further click returns to: the chest while the deck is shown, the deck while
	/// the rewards are shown.
	/// </summary>
	private void OnDeckButtonClicked()
	{
		bool rewardsShown = m_rewardsContainer.activeSelf;
		m_deckButtonPicto.sprite = (rewardsShown ? m_deckButtonSpriteChest : m_deckButtonSpriteDeck);
		m_rewardsContainer.SetActive(!rewardsShown);
		m_manaCurveButton.gameObject.SetActive(rewardsShown);
		if (PlayerPreferences.UseMobileUI)
		{
			m_deckWindowMobile.gameObject.SetActive(rewardsShown);
		}
		else
		{
			m_deckWindowStandalone.gameObject.SetActive(rewardsShown);
		}
	}

	private void OnExitButtonClicked()
	{
		OnExitRequested.SafeInvoke();
	}

	/// <summary>
	/// Returns null for a negative phase. Phases past the last prefab reuse it, so with 4 prefabs,
	/// phase 6 uses index 3.
	/// </summary>
	private DraftRewardChest InstantiateChest(int phase)
	{
		if (phase < 0)
		{
			return null;
		}
		if (phase >= m_rewardChestPrefabs.Length)
		{
			phase = m_rewardChestPrefabs.Length - 1;
		}
		DraftRewardChest draftRewardChest = UnityEngine.Object.Instantiate(m_rewardChestPrefabs[phase]);
		draftRewardChest.transform.SetParent(m_rewardChestDummy, false);
		draftRewardChest.transform.localPosition = Vector3.one;
		return draftRewardChest;
	}
}
