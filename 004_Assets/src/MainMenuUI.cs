/*
 * Runs the main menu screen, which sends button clicks out as events and opens side panels on
 * demand. Start wires the buttons once, locks the dungeon and draft buttons below their unlock
 * level and rebuilds the layout for the mobile UI. The ladder, news, wheel, quest summary and
 * special pack panels are created on first use. All except news are placed next to the menu under
 * its parent, and all are destroyed when the close animation ends. The external update methods
 * refresh the counters. The tutorial coroutines wait for the opening animation, then link
 * highlight, click and open-complete handlers into step chains.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Assets.Art.UI.NewUI.Code.Common;
using Assets.Code.Core.Extensions;
using Assets.Code.Core.Haapi.model.shop;
using Assets.Code.Core.UI;
using Assets.Code.Game.Main.TutoStates;
using Assets.Code.Game.Quests;
using Assets.Code.Game.UI.Common;
using Assets.Code.Game.UI.Shop;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Events;

public class MainMenuUI : AnimatedMenu
{

	[Header("Buttons")]
	[SerializeField]
	private Button m_playButton;
	[SerializeField]
	private Button m_dungeonButton;
	[SerializeField]
	private Button m_draftButton;
	[SerializeField]
	private Button m_collectionButton;
	[SerializeField]
	private Button m_shopButton;

	[Header("Booster summary")]
	[SerializeField]
	private Button m_boosterButton;
	[SerializeField]
	private AnimatedMenu m_boosterButtonAnimated;
	[SerializeField]
	private Counter m_boosterCounter;

	[Header("PlayerQuest summary")]
	[SerializeField]
	private Button m_questButton;
	[SerializeField]
	private Counter m_newQuestCounter;

	[Header("Krosmic Wheel")]
	[SerializeField]
	private Button m_wheelButton;
	[SerializeField]
	private AnimatedMenu m_wheelButtonAnimated;
	[SerializeField]
	private Counter m_krosmicTokenCounter;

	[Header("Special Pack")]
	[SerializeField]
	private Button m_specialPackButton;
	[SerializeField]
	private AnimatedMenu m_specialPackButtonAnimated;
	[SerializeField]
	private Text m_specialPackButtonText;
	[SerializeField]
	private ShopTimer m_specialPackButtonTimer;

	[Header("News")]
	[SerializeField]
	private Button m_newsButton;
	[SerializeField]
	private Button m_newsButtonMobile;
	
	[Header("God")]
	[SerializeField]
	private AnimatedMenu m_godAnimator;

	[Header("Other")]
	[SerializeField]
	private GameObject m_compensationRemainingTimeContainer;
	[SerializeField]
	private Text m_compensationRemainingTime;
	[SerializeField]
	private Counter m_collectionModificationsCounter;

	/// <summary>
	/// Lazily created panels: each stays null until its first use and is set back to null in
	/// OnCloseAnimationComplete, so every use must check for null.
	/// </summary>
	private NewsUI m_news;
	private KrosmicWheelUI m_krosmicWheel;
	/// <summary>
	/// Flipped on every SwitchOpenLadder call, including the ladder's own close click, so it tracks
	/// whether the last request was to open or to close.
	/// </summary>
	private bool m_ladderIsOpen;
	private LadderUI m_ladderUI;
	/// <summary>
	/// Holds the value from the last OnQuestUpdateQuests call, forced to false before the tutorial
	/// is done.
	/// </summary>
	private bool m_dailyResetAvailable;
	string m_questSummaryTitleText;
	/// <summary>
	/// Replaced whole on each OnQuestUpdateQuests call. It starts empty, so the dailies tutorial
	/// check and the quest counter see no quests until the first update.
	/// </summary>
	private List<PlayerQuest> m_questList = new List<PlayerQuest>();
	private QuestSummaryUI m_questSummaryUI;

	protected int m_nbQuest = 3;

	[HideInInspector]
	public UnityEvent ButtonArriveSound;

	/// <summary>
	/// While false, updateBoosters and updateKrosmicToken keep the animated booster and wheel
	/// buttons closed even with positive counts. Only AnimateEventButtons sets it.
	/// </summary>
	private bool m_canAnimatedEventButton = false;
	private bool m_canLaunchDailiesTuto;
	private bool m_canLaunchKrosmicWheelTuto;
	/// <summary>
	/// Holds the id of the pending delayed tooltip call, so that leaving the button can cancel it
	/// before it fires.
	/// </summary>
	private int m_rollOverTutoTooltipTweenId;
	private ShopSpecial m_shopSpecialUI;

	public event Action OnDraftClick;
	public event Action OnDungeonClick;
	public event Action OnPlayClick;
	public event Action OnCollectionClick;
	public event Action OnShopClick;
	public event Action OnKrosmicWheelDisplayed;
	public event Action OnOfferingsClick;
	public event Action onValidateGuestRequest;
	public event Action OnBoosterSummaryClick;

	public KrosmicWheelUI KrosmicWheel
	{
		get
		{
			return m_krosmicWheel;
		}
	}
	public LadderUI LadderUI
	{
		get
		{
			return m_ladderUI;
		}
	}
	public Button WheelButton
	{
		get
		{
			return m_wheelButton;
		}
	}

	void Start()
	{
		m_playButton.onClick.AddListener(OnPlayButtonClicked);

		// A feature unlocks either by reaching the rank level or by having finished its tutorial
		// block. For example, a player below the dungeon level with UnlockDungeon not done gets a
		// disabled button.
		bool dungeonUnlocked = OmgMain.PlayerProfile.PlayerRank.Level >= TutoHelper.UNLOCK_DUNGEON_LEVEL ||
			OmgMain.PlayerProfile.IsTutorialBlockDone(com.pelnerix.omg.data.TutorialBlock.UnlockDungeon);
		bool draftUnlocked = OmgMain.PlayerProfile.PlayerRank.Level >= TutoHelper.UNLOCK_DRAFT_LEVEL ||
			OmgMain.PlayerProfile.IsTutorialBlockDone(com.pelnerix.omg.data.TutorialBlock.UnlockDraft);
		m_dungeonButton.onClick.AddListener(OnDungeonButtonClicked);
		m_dungeonButton.interactable = dungeonUnlocked;
		if (!dungeonUnlocked)
		{
			// Hover handlers are added only to a locked button. Hovering asks for a low priority
			// tooltip that names the unlock level, and leaving the button cancels or closes it.
			var rollover = m_dungeonButton.gameObject.GetOrAddComponent<EventListener>();
			rollover.onPointerEnter +=
				delegate(PointerEventData e)
				{
					DisplayRollOverTutoTooltip(GameSingleton.GetText(i18nTextKey.TUTO_STATE_DUNGEON_LOCKED, TutoHelper.UNLOCK_DUNGEON_LEVEL),
						m_dungeonButton.transform, new Vector2(0f, 0.5f), Vector2.zero);
				};
			rollover.onPointerExit +=
				delegate(PointerEventData e)
				{
					HideRollOverTutoTooltip();
				};
		}
		m_draftButton.onClick.AddListener(OnDraftButtonClicked);
		m_draftButton.interactable = draftUnlocked;
		if (!draftUnlocked)
		{
			var rollover = m_draftButton.gameObject.GetOrAddComponent<EventListener>();
			rollover.onPointerEnter +=
				delegate(PointerEventData e)
				{
					DisplayRollOverTutoTooltip(GameSingleton.GetText(i18nTextKey.TUTO_STATE_DRAFT_LOCKED, TutoHelper.UNLOCK_DRAFT_LEVEL),
						m_draftButton.transform, new Vector2(0f, 0.5f), Vector2.zero);
				};
			rollover.onPointerExit +=
				delegate(PointerEventData e)
				{
					HideRollOverTutoTooltip();
				};
		}
		m_collectionButton.onClick.AddListener(OnCollectionButtonClicked);
		m_shopButton.onClick.AddListener(OnShopButtonClicked);
		m_questButton.onClick.AddListener(OnQuestButtonClicked);

		// The three animated event buttons start hidden. The booster and wheel update methods and
		// DisplaySpecialPackButton open them later.
		m_boosterButtonAnimated.gameObject.SetActive(false);
		m_boosterButton.onClick.AddListener(OnBoosterButtonClicked);

		m_wheelButtonAnimated.gameObject.SetActive(false);
		m_wheelButton.onClick.AddListener(OnWheelButtonClicked);

		m_specialPackButtonAnimated.gameObject.SetActive(false);

		// With the mobile UI, the main buttons grow to 500x200 with 60 point text and the side
		// buttons to 500x170. Only the mobile news button is shown and wired, and the desktop path
		// does the reverse.
		if (PlayerPreferences.UseMobileUI)
		{
			m_playButton.GetComponent<LayoutElement>().preferredHeight = 200;
			m_dungeonButton.GetComponent<LayoutElement>().preferredHeight = 200;
			m_draftButton.GetComponent<LayoutElement>().preferredHeight = 200;

			m_playButton.GetComponent<LayoutElement>().preferredWidth = 500;
			m_dungeonButton.GetComponent<LayoutElement>().preferredWidth = 500;
			m_draftButton.GetComponent<LayoutElement>().preferredWidth = 500;

			m_playButton.GetComponentInChildren<BetterText>().fontSize = 60;
			m_dungeonButton.GetComponentInChildren<BetterText>().fontSize = 60;
			m_draftButton.GetComponentInChildren<BetterText>().fontSize = 60;

			m_playButton.transform.parent.transform.SetYLocal(15);

			(m_wheelButton.transform as RectTransform).offsetMax = new Vector2(0, 40);
			(m_wheelButton.transform as RectTransform).offsetMin = new Vector2(0, 40);


			(m_wheelButton.transform as RectTransform).SetWidth(500);
			(m_wheelButton.transform as RectTransform).SetHeight(170);

			(m_boosterButton.transform as RectTransform).SetWidth(500);
			(m_boosterButton.transform as RectTransform).SetHeight(170);

			(m_shopButton.transform as RectTransform).SetWidth(500);
			(m_shopButton.transform as RectTransform).SetHeight(170);

			(m_collectionButton.transform as RectTransform).SetWidth(500);
			(m_collectionButton.transform as RectTransform).SetHeight(170);

			m_newsButton.gameObject.SetActive(false);
			m_newsButtonMobile.gameObject.SetActive(true);
			m_newsButtonMobile.onClick.AddListener(OnNewsClicked);
		}
		else
		{
			m_newsButton.gameObject.SetActive(true);
			m_newsButtonMobile.gameObject.SetActive(false);
			m_newsButton.onClick.AddListener(OnNewsClicked);
		}
	}

	private void DisplayRollOverTutoTooltip(string message, Transform target, Vector2 pos, Vector2 offset)
	{
		// The tooltip appears only after one second of hovering. If it has already shown,
		// HideRollOverTutoTooltip still closes it through CloseCurrent at LOW priority.
		m_rollOverTutoTooltipTweenId =
			LeanTween.delayedCall(1f, () => TutoTooltipUI.Display(message, target as RectTransform, pos, offset, false, null, null, TutoTooltipUI.Priority.LOW))
			         .uniqueId;
	}

	private void HideRollOverTutoTooltip()
	{
		LeanTween.cancel(m_rollOverTutoTooltipTweenId);
		TutoTooltipUI.CloseCurrent(TutoTooltipUI.Priority.LOW);
	}

	void OnDestroy()
	{
		// Uses Unity's object truth test, so a destroyed TopUI counts as missing. The ladder and
		// offering buttons are hidden when the menu is destroyed while they are shown.
		if (UICreator.Instance.TopUI)
		{
			UICreator.Instance.TopUI.LadderButtonVisible = false;
			UICreator.Instance.TopUI.OfferingButtonVisible = false;
		}
	}

	public override void Open()
	{
		base.Open();
		m_godAnimator.Open();

		if (UICreator.Instance.TopUI)
		{
			UICreator.Instance.TopUI.LadderButtonVisible = true;
			// The ladder button shows whenever the menu opens, but the offering button shows only
			// on the mobile UI.
			UICreator.Instance.TopUI.OfferingButtonVisible = PlayerPreferences.UseMobileUI;
		}
	}

	public override void Close()
	{
		base.Close();
		m_godAnimator.Close();
		// The animated buttons are closed only if they are open. The panels are also checked for
		// null because they may never have been created.
		if (m_boosterButtonAnimated.IsOpen)
		{
			m_boosterButtonAnimated.Close();
		}
		if (m_wheelButtonAnimated.IsOpen)
		{
			m_wheelButtonAnimated.Close();
		}
		if (m_specialPackButtonAnimated.IsOpen)
		{
			m_specialPackButtonAnimated.Close();
		}
		if (m_news != null && m_news.IsOpen)
		{
			m_news.Close();
		}
		if (m_ladderUI != null && m_ladderUI.IsOpen)
		{
			m_ladderUI.Close();
		}
		if (m_krosmicWheel != null && m_krosmicWheel.IsOpen)
		{
			m_krosmicWheel.Close();
		}
		if (m_questSummaryUI != null && m_questSummaryUI.IsOpen)
		{
			m_questSummaryUI.Close();
		}
		if(UICreator.Instance.TopUI)
		{
			UICreator.Instance.TopUI.LadderButtonVisible = false;
			UICreator.Instance.TopUI.OfferingButtonVisible = false;
		}
	}

	public override void OnCloseAnimationComplete()
	{
		base.OnCloseAnimationComplete();
		// The panels are destroyed only after the close animation ends, and their fields are set
		// to null so the next click builds them fresh, with fresh event subscriptions.
		if (m_krosmicWheel != null)
		{
			Destroy(m_krosmicWheel.gameObject);
			m_krosmicWheel = null;
		}
		if (m_news != null)
		{
			Destroy(m_news.gameObject);
			m_news = null;
		}
		if (m_ladderUI != null)
		{
			Destroy(m_ladderUI.gameObject);
			m_ladderUI = null;
		}
		if (m_questSummaryUI != null)
		{
			Destroy(m_questSummaryUI.gameObject);
			m_questSummaryUI = null;
		}
		if (m_shopSpecialUI != null)
		{
			Destroy(m_shopSpecialUI.gameObject);
			m_shopSpecialUI = null;
		}
	}

	public bool CanLaunchDailiesTuto
	{
		get
		{
			return m_canLaunchDailiesTuto;
		}
		set
		{
			m_canLaunchDailiesTuto = value;
			// Setting the flag runs CheckTutoState again, so enabling it can start a tutorial at
			// once if the profile conditions already hold.
			CheckTutoState();
		}
	}

	public bool CanLaunchKrosmicWheelTuto
	{
		get
		{
			return m_canLaunchKrosmicWheelTuto;
		}
		set
		{
			m_canLaunchKrosmicWheelTuto = value;
			CheckTutoState();
		}
	}

	private void OnPlayButtonClicked()
	{
		OnPlayClick.SafeInvoke();
	}

	private void OnDungeonButtonClicked()
	{
		OnDungeonClick.SafeInvoke();
	}

	private void OnDraftButtonClicked()
	{
		OnDraftClick.SafeInvoke();
	}

	private void OnCollectionButtonClicked()
	{
		OnCollectionClick.SafeInvoke();
	}

	private void OnShopButtonClicked()
	{
		OnShopClick.SafeInvoke();
	}

	private void OnBoosterButtonClicked()
	{
		OnBoosterSummaryClick.SafeInvoke();
	}

	public void OnOfferingsButtonClicked()
	{
		OnOfferingsClick.SafeInvoke();
	}

	public void SwitchOpenLadder()
	{
		// Toggles the ladder. The ladder's OnCloseClick is wired back to this method, so its own
		// close button flips the flag to false and goes through the Close branch.
		m_ladderIsOpen = !m_ladderIsOpen;

		if (m_ladderIsOpen)
		{
			if (m_ladderUI == null)
			{
				m_ladderUI = UICreator.Instance.CreateUIImmediate<LadderUI>(ResourcesLoader.UIMenu.LadderUI, false, UICreator.CanvasLevel.None);

				if (m_ladderUI == null)
				{
					Debug.LogError("Cannot load " + ResourcesLoader.UIMenu.LadderUI);
					return;
				}

				// Parented to the menu's parent so the ladder is a sibling of the menu.
				// SetAsLastSibling then draws it above the menu.
				m_ladderUI.transform.SetParent(transform.parent, false);
				m_ladderUI.OnCloseClick += SwitchOpenLadder;
			}
			m_ladderUI.transform.SetAsLastSibling();
			m_ladderUI.Open();
		}
		else if (m_ladderUI)
		{
			m_ladderUI.Close();
		}
	}

	private void OnNewsClicked()
	{
		if (m_news == null)
		{
			// News goes on the Top canvas level and is not reparented. A click while it is already
			// open does nothing.
			m_news = UICreator.Instance.CreateUIImmediate<NewsUI>(ResourcesLoader.UIMenu.NewsUI, false, UICreator.CanvasLevel.Top);
			if (m_news == null)
			{
				Debug.LogError("Cannot load " + ResourcesLoader.UIMenu.NewsUI);
				return;
			}
		}
		if (!m_news.IsOpen)
		{
			m_news.transform.SetAsLastSibling();
			m_news.Open();
		}
	}

	void OnWheelButtonClicked()
	{
		if (m_krosmicWheel == null)
		{
			m_krosmicWheel = UICreator.Instance.CreateUIImmediate<KrosmicWheelUI>(ResourcesLoader.UIMenu.KrosmicWheelUI, false, UICreator.CanvasLevel.None);
			if (m_krosmicWheel == null)
			{
				Debug.LogError("Cannot load " + ResourcesLoader.UIMenu.KrosmicWheelUI);
				return;
			}
			m_krosmicWheel.transform.SetParent(transform.parent, false);

			// Raised only when the wheel panel is created. The panel is created again only after
			// OnCloseAnimationComplete has destroyed it, so reopening an existing panel does not
			// raise the event.
			OnKrosmicWheelDisplayed.SafeInvoke();
		}
		m_krosmicWheel.transform.SetAsLastSibling();
		m_krosmicWheel.Open();
	}

	void OnQuestButtonClicked()
	{
		if (m_questSummaryUI == null)
		{
			m_questSummaryUI = UICreator.Instance.CreateUIImmediate<QuestSummaryUI>(ResourcesLoader.UIMenu.QuestSummaryUI, false, UICreator.CanvasLevel.None);
			if (m_questSummaryUI == null)
			{
				Debug.LogError("Cannot load " + ResourcesLoader.UIMenu.QuestSummaryUI);
				return;
			}
			m_questSummaryUI.transform.SetParent(transform.parent, false);
			// Quests are marked as seen once the summary finishes opening, so the unseen ids are
			// reported on every open.
			m_questSummaryUI.OnOpenComplete += MarkQuestsAsSeen;
			m_questSummaryUI.OnCloseClick += () => m_questSummaryUI.Close();
		}

		m_questSummaryUI.transform.SetAsLastSibling();
		// Pushes the current list, reset flag and title on every open. OnQuestUpdateQuests calls
		// this method to refresh a summary that is already open.
		m_questSummaryUI.setInfos(m_questList, m_dailyResetAvailable, m_questSummaryTitleText);
		m_questSummaryUI.Open();
	}

	private void MarkQuestsAsSeen()
	{
		// Collects the ids of quests not yet seen and sends a command only when at least one
		// exists. For example, with 3 quests of which 1 is unseen, one id is sent.
		IEnumerable<com.pelnerix.omg.data.QuestId> unseenQuestIds =
			m_questList.Where(quest => !quest.Seen)
			           .Select(quest => quest.Uuid)
			           .ToArray();

		if (unseenQuestIds.Count() > 0)
		{
			OmgMain.QuestFrame.MarkQuestAsSeenCmd(unseenQuestIds.ToArray());
		}
	}

	public void OnQuestUpdateQuests(bool dailyResetAvailable)
	{
		m_questList = GetDisplayableQuest();
		m_dailyResetAvailable = dailyResetAvailable;
		// The counter shows every displayable quest, not only the unseen ones.
		m_newQuestCounter.SetValue(m_questList.Count);

		// Before the tutorial is done, the daily reset is never offered and the summary uses
		// the tutorial title.
		if (OmgMain.PlayerProfile.TutoStep < com.pelnerix.omg.data.TutorialStep.TutoDone)
		{
			m_dailyResetAvailable = false;
			m_questSummaryTitleText = GameSingleton.GetText(i18nTextKey.TUTORIAL_CHALLENGE);
		}
		else
		{
			m_questSummaryTitleText = GameSingleton.GetText(i18nTextKey.ECAFLIPS_CHALLENGE);
		}

		CheckTutoState();
		if (m_questSummaryUI != null && m_questSummaryUI.IsOpen)
		{
			OnQuestButtonClicked();
		}
	}

	private void CheckTutoState()
	{
		// The wheel tutorial takes priority: it needs its block not done, at least one token and
		// the flag set. The dailies tutorial needs the main tutorial finished, its block not done,
		// at least one listed quest and its own flag.
		if (!OmgMain.PlayerProfile.IsTutorialBlockDone(com.pelnerix.omg.data.TutorialBlock.KrosmicWheel)
			&& OmgMain.PlayerProfile.WheelTokens > 0 && CanLaunchKrosmicWheelTuto)
		{
			StartCoroutine(TutoKrosmicWheel());
		}
		else if (OmgMain.PlayerProfile.TutoStep >= com.pelnerix.omg.data.TutorialStep.TutoDone
			&& !OmgMain.PlayerProfile.IsTutorialBlockDone(com.pelnerix.omg.data.TutorialBlock.DailyQuests)
			&& m_questList.Count > 0
			&& CanLaunchDailiesTuto)
		{
			StartCoroutine(TutoDailies());
		}
	}

	private static List<PlayerQuest> GetDisplayableQuest()
	{
		// Quests in reward state or hidden are never listed. After the tutorial, only started Daily
		// quests are kept; before it, all displayable Once quests are kept.
		Predicate<PlayerQuest> canBeDisplayed = q => q.QuestState != com.pelnerix.omg.data.QuestStatus.Succeed && !q.IsHidden();

		// For example, after the tutorial a Daily quest that is Started and not hidden is kept,
		// while a Daily quest that is Succeed is dropped.
		if (OmgMain.PlayerProfile.TutoStep >= com.pelnerix.omg.data.TutorialStep.TutoDone)
		{
			var playerQuests = OmgMain.QuestManager.GetPlayerQuests(com.pelnerix.omg.data.QuestType.Daily);
			return playerQuests.Where(quest => canBeDisplayed(quest) && quest.QuestState == com.pelnerix.omg.data.QuestStatus.Started).ToList();
		}
		return OmgMain.QuestManager.GetPlayerQuests(com.pelnerix.omg.data.QuestType.Once).Where(quest => canBeDisplayed(quest)).ToList();

	}

	public IEnumerator TutoUnlockDraft()
	{
		// Waits frame by frame until the menu has finished opening, so the tooltip anchors to the
		// button at its final position.
		while (!hasFinishedOpening)
		{
			yield return null;
		}
		m_draftButton.interactable = true;
		// Enables the draft button. The callback given to the tooltip marks the UnlockDraft block
		// done through TutoHelper.
		TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_UNLOCK_DRAFT), m_draftButton.transform as RectTransform, new Vector2(0f, 0.5f), Vector2.zero, true,
			() => TutoHelper.UnlockTutoBlock(com.pelnerix.omg.data.TutorialBlock.UnlockDraft));
	}

	public IEnumerator TutoUnlockDungeon()
	{
		while (!hasFinishedOpening)
		{
			yield return null;
		}
		// Same as the draft unlock, for the dungeon button and the UnlockDungeon block.
		m_dungeonButton.interactable = true;
		TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_UNLOCK_DUNGEON), m_dungeonButton.transform as RectTransform, new Vector2(0f, 0.5f), Vector2.zero, true,
			() => TutoHelper.UnlockTutoBlock(com.pelnerix.omg.data.TutorialBlock.UnlockDungeon));
	}

	IEnumerator TutoKrosmicWheel()
	{
		while (!hasFinishedOpening)
		{
			yield return null;
		}

		m_wheelButton.Highlightable(true);
		// Removing before adding keeps a single listener even if CheckTutoState starts this
		// coroutine more than once.
		m_wheelButton.onClick.RemoveListener(TutoKrosmicWheel2);
		m_wheelButton.onClick.AddListener(TutoKrosmicWheel2);
	}

	void TutoKrosmicWheel2()
	{
		// Runs on the wheel button click after OnWheelButtonClicked, which Start registered first
		// and which has already created m_krosmicWheel. That is why this step can subscribe to its
		// OnOpenComplete.
		m_wheelButton.Highlightable(false);
		m_wheelButton.onClick.RemoveListener(TutoKrosmicWheel2);
		m_krosmicWheel.OnOpenComplete += TutoKrosmicWheel3;
	}

	void TutoKrosmicWheel3()
	{
		// Unsubscribes first, so the wheel tutorial runs once and not on every later open.
		m_krosmicWheel.OnOpenComplete -= TutoKrosmicWheel3;
		KrosmicWheel.Tutorial();
	}

	IEnumerator TutoDailies()
	{
		while (!hasFinishedOpening)
		{
			yield return null;
		}
		// Highlights the quest button and shows the dailies tooltip on its right side, anchored at
		// pivot (1, 0.5).
		m_questButton.Highlightable(true);
		m_questButton.onClick.RemoveListener(TutoDailies2);
		m_questButton.onClick.AddListener(TutoDailies2);
		TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_DAILIES), m_questButton.GetComponent<RectTransform>(), new Vector2(1f, 0.5f), Vector2.zero);
	}

	void TutoDailies2()
	{
		m_questButton.Highlightable(false);
		m_questButton.onClick.RemoveListener(TutoDailies2);
		// As with the wheel, the summary already exists because OnQuestButtonClicked was
		// registered in Start. Closing the summary cleans up every tutorial hook.
		m_questSummaryUI.OnOpenComplete += TutoDailies3;
		m_questSummaryUI.OnClose += CleanAllTutos;
	}

	void TutoDailies3()
	{
		m_questSummaryUI.OnOpenComplete -= TutoDailies3;
		m_questSummaryUI.Tutorial();
	}

	void CleanAllTutos()
	{
		// Removes every tutorial hook from the buttons and both panels, then closes the NORMAL
		// priority tooltip. Removing a handler that was never added has no effect, so this is fine
		// to call at any stage.
		m_wheelButton.onClick.RemoveListener(TutoKrosmicWheel2);
		if (m_questSummaryUI != null)
		{
			m_questSummaryUI.OnOpenComplete -= TutoDailies3;
			m_questSummaryUI.OnClose -= CleanAllTutos;
		}
		if (m_krosmicWheel != null)
		{
			m_krosmicWheel.OnOpenComplete -= TutoKrosmicWheel3;
			m_krosmicWheel.OnCloseComplete -= CleanAllTutos;
		}
		TutoTooltipUI.CloseCurrent(TutoTooltipUI.Priority.NORMAL);
	}

	public void updateBoosters()
	{
		int boosters = OmgMain.PlayerProfile.TotalBoosters;
		m_boosterCounter.SetValue(boosters);
		// For example, 2 boosters before AnimateEventButtons has run sets the counter to 2 but
		// keeps the button closed.
		if (boosters > 0 && m_canAnimatedEventButton)
		{
			m_boosterButtonAnimated.Open();
		}
		else
		{
			m_boosterButtonAnimated.Close();
		}
	}

	public void updateKrosmicToken()
	{
		// WheelTokens is cast to int for the counter and the positive check.
		int tokens = (int)OmgMain.PlayerProfile.WheelTokens;
		m_krosmicTokenCounter.SetValue(tokens);
		if (tokens > 0 && m_canAnimatedEventButton)
		{
			m_wheelButtonAnimated.Open();
		}
		else
		{
			m_wheelButtonAnimated.Close();
		}

		// Tells an existing wheel panel about the new token count. When no panel exists nothing is
		// sent, since a new panel is built later.
		if (m_krosmicWheel != null)
		{
			m_krosmicWheel.OnTokenCountUpdated();
		}
	}

	public void UpdateCollectionModificationsCounter()
	{
		int recyclableCardCount = OmgMain.PlayerProfile.VersionManager.RecyclableCardCount;
		// The counter adds new cards and recyclable cards. For example, 3 new and 2 recyclable
		// show 5, and the remaining time container appears because recyclable is above zero.
		int totalModificationCount = OmgMain.PlayerProfile.NewCards.Count + recyclableCardCount;
		m_collectionModificationsCounter.SetValue(totalModificationCount);

		m_compensationRemainingTimeContainer.gameObject.SetActive(recyclableCardCount > 0);
		if (recyclableCardCount > 0)
		{
			m_compensationRemainingTime.text = OmgMain.PlayerProfile.VersionManager.RemainingTime.RemainingTime();
		}
	}

	public void updateOfferingsCounter()
	{
		int nbNewlyOwnedOfferings = OmgMain.OfferingsManager.NewlyOwnedCount();
		// The newly owned offering count goes to the counter on TopUI.
		UICreator.Instance.TopUI.setOfferingUnseenNb(nbNewlyOwnedOfferings);
	}

	void AnimateEventButtons()
	{
		// Lets the animated booster and wheel buttons open, then refreshes so that positive counts
		// open them now.
		m_canAnimatedEventButton = true;
		updateBoosters();
		updateKrosmicToken();
		UpdateCollectionModificationsCounter();
	}

	public void setInfo()
	{
		// Refreshes every counter. Unlike AnimateEventButtons, it also updates offerings and does
		// not change the animation flag.
		int nbQuest = 3;
		m_nbQuest = nbQuest;
		updateBoosters();
		updateKrosmicToken();
		updateOfferingsCounter();
		UpdateCollectionModificationsCounter();
	}

	void onBurronArrive()
	{
		// Relays to ButtonArriveSound.
		ButtonArriveSound.SafeInvoke();
	}

	public void HighlightShopButton(bool highlight)
	{
		Highlight(m_shopButton, highlight);
	}
	public RectTransform GetShopButtonTransform()
	{
		return m_shopButton.transform.transform.GetComponent<RectTransform>();
	}


	public void HighlightCollectionButton(bool highlight)
	{
		Highlight(m_collectionButton, highlight);
	}
	public RectTransform GetCollectionButtonTransform()
	{
		return m_collectionButton.transform.transform.GetComponent<RectTransform>();
	}


	public void HighlightPlayButton(bool highlight)
	{
		Highlight(m_playButton, highlight);
	}
	public RectTransform GetPlayButtonTransform()
	{
		return m_playButton.transform.transform.GetComponent<RectTransform>();
	}


	public void HighlightBoostersButton(bool highlight)
	{
		Highlight(m_boosterButton, highlight);
	}
	/// <summary>
	/// Shared by the four public highlight methods. It switches the highlight on the button's
	/// GameObject.
	/// </summary>
	static void Highlight(Component button, bool highlight)
	{
		button.gameObject.Highlightable(highlight);
	}
	public RectTransform GetBoostersButtonTransform()
	{
		return m_boosterButton.transform.transform.GetComponent<RectTransform>();
	}

	public void DisplaySpecialPackButton(Article article)
	{
		// Fills the label and timer from the article, wires the click and opens the animated
		// button before the panel is created. If creation fails, the button still shows, but
		// clicks do nothing because OnSpecialPackButtonClicked checks for null.
		m_specialPackButtonText.text = article.name;
		m_specialPackButtonTimer.SetInfo(article);
		m_specialPackButton.onClick.AddListener(OnSpecialPackButtonClicked);
		m_specialPackButtonAnimated.Open();

		if (m_shopSpecialUI == null)
		{
			m_shopSpecialUI = UICreator.Instance.CreateUIImmediate<ShopSpecial>(ResourcesLoader.UIMenu.SpecialPackUI, false, UICreator.CanvasLevel.None);
			if (m_shopSpecialUI == null)
			{
				Debug.LogError("Cannot load " + ResourcesLoader.UIMenu.SpecialPackUI);
				return;
			}
			m_shopSpecialUI.transform.SetParent(transform.parent, false);
			// Subscriptions are made only when the panel is created, and they go away when
			// OnCloseAnimationComplete destroys it.
			m_shopSpecialUI.OnClose += OnSpecialPackClose;
			m_shopSpecialUI.OnValidateGuestRequest += OnValidateGuestRequest;
		}
		// SetInfo runs on every call, so an existing panel gets the newest article.
		m_shopSpecialUI.SetInfo(article);
	}

	public void HideSpecialPackButton()
	{
		// Removes the click listener and closes the button and panel. The panel object stays until
		// OnCloseAnimationComplete destroys it.
		m_specialPackButton.onClick.RemoveListener(OnSpecialPackButtonClicked);
		if (m_specialPackButtonAnimated.IsOpen)
		{
			m_specialPackButtonAnimated.Close();
		}
		if (m_shopSpecialUI != null)
		{
			m_shopSpecialUI.Close();
		}
	}

	private void OnSpecialPackButtonClicked()
	{
		if (m_shopSpecialUI != null)
		{
			m_shopSpecialUI.transform.SetAsLastSibling();
			m_shopSpecialUI.Open();
		}
	}

	public void OnSpecialPackClose()
	{
		// After the panel closes, the button is hidden only on a successful purchase. Otherwise it
		// stays so the player can open the offer again.
		if (m_shopSpecialUI.PurchaseSuccess)
		{
			m_specialPackButtonAnimated.Close();
		}
	}

	public void OnValidateGuestRequest()
	{
		// Relays the guest validation request from the special pack panel to this menu's
		// subscribers.
		onValidateGuestRequest.SafeInvoke();
	}
}
