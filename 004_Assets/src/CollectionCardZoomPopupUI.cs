/*
 * Shows a zoomed view of one collection card, with stacked copies, a creature or spell preview,
 * and the craft, recycle, rollback, XP-gain and show-source actions. setInfo is the entry point.
 * It returns the old pooled card views, builds new ones, restarts the preview loader and picks the
 * visible action containers from the card's display type. UpdateButtonStates and
 * UpdateEvolutiveCard then fill in prices, hint texts and the evolutive progress bar. Outside
 * callers refresh the popup through UpdateKamas, UpdateFragments, UpdateVersions, UpdateCardCount
 * and OnXpModifications. User choices leave as events, and moving to another card first closes the
 * popup and raises its event from OnCloseComplete.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Cards;
using Assets.Code.Game.Datas.Cards;
using Assets.Code.Game.EvolutiveCards;
using Assets.Code.Game.UI.Collection;
using Assets.Code.Game.UI.Common;
using UnityEngine;
using UnityEngine.EventSystems;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using System.IO;
using UnityEngine.UI;

/// <summary>
/// Uses AnimatedMenu's Close and its OnCloseComplete event to hide the popup and to chain the next
/// navigation step after the close finishes.
/// </summary>
public class CollectionCardZoomPopupUI : AnimatedMenu
{
	#region cards
	[SerializeField]
	protected Transform m_cardFXDummy;
	[SerializeField]
	private Transform[] m_cardDummies;
	[SerializeField]
	private GameObject m_descriptionBox;
	[SerializeField]
	private GameObject m_pvBox;
	[SerializeField]
	private GameObject m_paBox;
	[SerializeField]
	private GameObject m_pmBox;
	[SerializeField]
	private GameObject m_atkBox;

	[SerializeField]
	protected Text m_costRecyclableText;
	[SerializeField]
	protected Text m_costCraftText;
	[SerializeField]
	protected Text m_costRollbackText;
	[SerializeField]
	protected Text m_cardCountText;
	[SerializeField]
	private Button	m_closeButton;
	/// <summary>
	/// A PointerDown trigger on this image closes the popup; SetPreview adds it and Clean removes
	/// it, so it is only live while a card is set up.
	/// </summary>
	[SerializeField]
	private Image m_closeBackground;

	#region spell
	[SerializeField, Header("MaxedCard")]
	protected GameObject m_basicPreviewContainer;
	[SerializeField]
	protected GameObject m_maxedPreviewContainer;
	[SerializeField]
	protected GameObject m_maxedCardFx;

	[SerializeField]
	protected GameObject m_basicProgressBarContainer;
	[SerializeField]
	protected GameObject m_maxedProgressBarContainer;
	/// <summary>
	/// Used in place of m_evolutiveCardProgressBar when the card is at max level; the MaxOutCard
	/// setter chooses between the two.
	/// </summary>
	[SerializeField]
	protected Image m_maxedEvolutiveCardProgressBar;
	#endregion

	#region creature
	[SerializeField, Header("creature")]
	protected UISpriteRenderer m_creaturePreview;
	[SerializeField]
	protected GameObject m_creaturePreviewObject;
	#endregion


	[SerializeField, Header("spell")]
	protected GameObject m_spellPreviewObject;
	[SerializeField]
	protected Image m_spellImage;
	[SerializeField]
	protected Image m_spellFx;
	#endregion

	#region button container
	[SerializeField, Header("BottomContainers")]
	protected GameObject m_leftButtonContainer;
	[SerializeField]
	protected GameObject m_rollBackButtonContainer;
	[SerializeField]
	protected GameObject m_rightButtonContainer;
	
	[SerializeField, Header("RollBack Button")]
	protected Button m_rollBackButton;
	[SerializeField]
	protected Text m_rollbackButtonText;
	[SerializeField]
	protected GameObject m_rollbackInfoDummy;
	[SerializeField]
	protected Text m_rollbackInfoText;
	[SerializeField]
	protected Color m_errorColor;

	[SerializeField]
	protected GameObject m_rollbackCompensationDescriptionContainer;
	[SerializeField]
	protected Text m_rollbackCompensationDescriptionText;


	[SerializeField, Header("Recycle Button")]
	protected GameObject m_recycleInfoDummy;
	[SerializeField]
	protected Text m_infoRecycleText;

	[SerializeField]
	protected GameObject m_recycleCompensationDescriptionContainer;
	[SerializeField]
	protected Text m_recycleCompensationDescriptionText;
	[SerializeField]
	protected GameObject m_recycleButtonDummy;
	[SerializeField]
	protected Text m_recycleButtonText;
	[SerializeField]
	protected Button m_recyclableButton;

	[SerializeField]
	protected GameObject m_separator;

	[SerializeField, Header("Craft Button")]
	protected GameObject m_craftButtonDummy;
	[SerializeField]
	protected GameObject m_craftInfoDummy;
	[SerializeField]
	protected Text m_infoCraftText;
	[SerializeField]
	protected Button m_craftButton;

	[SerializeField, Header("Level Up Button")]
	protected GameObject m_xpGainButtonDummy;
	[SerializeField]
	protected Button m_xpGainButton;
	[SerializeField]
	protected Text m_xpMaxLevelText;
	[SerializeField]
	protected GameObject m_xpRegularLevel;
	[SerializeField]
	protected Text m_xpGainText;
	[SerializeField]
	protected Text m_xpCostText;

	[SerializeField, Header("Show Source Button")]
	protected GameObject m_showSourceButtonDummy;
	[SerializeField]
	protected Button m_showSourceButton;
	#endregion button container

	#region informations about EvolutiveCards

	[SerializeField, Header("Evolutive Card")]
	protected GameObject m_evolutiveCardContainer;
	[SerializeField]
	protected Text m_evolutiveCardLevel;
	[SerializeField]
	protected Image m_evolutiveCardProgressBar;
	[SerializeField]
	protected Text m_evolutiveCardProgressText;
	[SerializeField]
	protected Button m_evolutiveCardDetailsButton;
	[SerializeField]
	GameObject m_evolutiveCardSubCardInfoContainer;
	[SerializeField]
	Text m_evolutiveCardSubCardInfoText;

	#endregion informations about evolutiveCards
	#region informations about offeringCards

	[SerializeField, Header("Offering Sheet")]
	protected GameObject m_offeringCardContainer;
	[SerializeField]
	Text m_offeringSourceInfoText;

	#endregion informations about offeringCards

	#region fx

	[SerializeField, Header("fx")]
	private GameObject m_fxCraft;
	[SerializeField]
	private GameObject m_fxRecycle;
	[SerializeField]
	private GameObject m_fxBuyXp;

	#endregion fx

	[SerializeField]
	private Material m_cardCraftMaterial;

	[SerializeField]
	private Material m_cardCraftTextMaterial;

	[SerializeField]
	private Material m_cardUnavailableMaterial;

	/// <summary>
	/// Points at whichever progress bar MaxOutCard picked; it stays null until MaxOutCard is first
	/// set, and UpdateEvolutiveCard skips resizing while it is null.
	/// </summary>
	private Image m_progressBarImage;

	/// <summary>
	/// Created lazily by OnCardEnter or DisplayStat as a separate object, which is why OnDestroy
	/// destroys it explicitly.
	/// </summary>
	private CardCapacitiesTooltipUI m_cardCapabilities;

	/// <summary>
	/// Filled from m_cardViewPool in setInfo, one view per dummy in the same order; Clean hands the
	/// views back and empties the list, and the tooltip handlers do nothing while it is empty.
	/// </summary>
	protected readonly List<CardView> m_cardViews = new List<CardView>();
	protected CardViewPool m_cardViewPool;

	public event Action<TradingCard> OnCraftClick;
	/// <summary>
	/// The bool passed is m_doNotUseBonuses as computed by the most recent UpdateButtonStates.
	/// </summary>
	public event Action<TradingCard, bool> OnRecycleClick;

	public event Action<TradingCardId> OnCardClick;
	public event Action<EvolutiveCardId> OnEvolutiveCardClick;
	public event Action<EvolutiveCardId> OnEvolutiveCardRollbackClick;
	public event Action<EvolutiveCardId> OnEvolutiveCardBuyXpClick;

	private TradingCardAsset m_tradingCard;
	private uint m_currentKamas;
	private int m_cardCount;
	/// <summary>
	/// Set by setInfo; while false, the recycle and rollback buttons stay non-interactable whatever
	/// the availability says.
	/// </summary>
	private bool m_enableRecycling = false;
	public event Action<bool> onCloseUI;
	public Button CraftButton
	{
		get
		{
			return m_craftButton;
		}
	}

	/// <summary>
	/// Set when a craft or recycle is confirmed and cleared only by UpdateFragments; while it is
	/// set, the craft, recycle and rollback buttons are disabled, so a second request cannot be
	/// sent before the result arrives.
	/// </summary>
	private bool m_waitingForServerResponse = false;
	/// <summary>
	/// Full width of the basic progress bar, read once in Awake; UpdateEvolutiveCard sizes the
	/// selected bar as a fraction of this width.
	/// </summary>
	private int m_progressBarImageTotalWidth;

	/// <summary>
	/// The one FX instance on screen; each new spawn destroys the previous one, and Clean destroys
	/// it too.
	/// </summary>
	private GameObject m_currentFx;

	/// <summary>
	/// True only for InfiniteLvl1 cards whose recycle is Ok; each UpdateButtonStates call resets it
	/// first.
	/// </summary>
	private bool m_doNotUseBonuses = false;

	/// <summary>
	/// The preview loader is started on GameSingleton, so setInfo and OnDestroy must stop it
	/// through that same object.
	/// </summary>
	private Coroutine m_coroutine;

	/// <summary>
	/// Built once so that the same delegate instance that SetPreview adds to the close background
	/// can later be removed by Clean.
	/// </summary>
	private UnityEngine.Events.UnityAction<BaseEventData> m_closeUIAction;

	protected override void Awake()
	{
		base.Awake();
		m_cardViewPool = new CardViewPool("CollectionCardZoomPool_cardView");
		if (m_evolutiveCardProgressBar)
		{
			RectTransform rectTransform = m_evolutiveCardProgressBar.GetComponent<RectTransform>();
			// A pivot of (0, 0.5) anchors the bar at its left edge, so later width changes grow it
			// to the right only.
			rectTransform.pivot = Vector2.up * 0.5f;
			m_progressBarImageTotalWidth = (int)rectTransform.rect.width;
		}

		// The close button closes without asking for the evolutive view.
		m_closeButton.onClick.AddListener(() =>
		{
			CloseUI(false);
		});

		AddEventListener(m_descriptionBox, OnCardEnter);
		AddEventListener(m_paBox, OnPAEnter);
		AddEventListener(m_pvBox, OnLifeEnter);
		AddEventListener(m_pmBox, OnPMEnter);
		AddEventListener(m_atkBox, OnAtkEnter);

		// Hovering the craft button opens its hint box only when UpdateButtonStates has left a
		// non-empty reason in m_infoCraftText; the recycle button below follows the same rule.
		EventListener evtLitener = m_craftButton.gameObject.AddComponent<EventListener>();
		evtLitener.onPointerEnter += (PointerEventData data) =>
		{
			if (!String.IsNullOrEmpty(m_infoCraftText.text))
				m_craftInfoDummy.SetActive(true);
		};
		evtLitener.onPointerExit += (PointerEventData data) =>
		{
			m_craftInfoDummy.SetActive(false);
		};

		EventListener recycleEvtListener = m_recyclableButton.gameObject.AddComponent<EventListener>();
		recycleEvtListener.onPointerEnter += (PointerEventData data) =>
		{
			if (!String.IsNullOrEmpty(m_infoRecycleText.text))
				m_recycleInfoDummy.SetActive(true);
		};
		recycleEvtListener.onPointerExit += (PointerEventData data) =>
		{
			m_recycleInfoDummy.SetActive(false);
		};

		// All hint boxes and bottom containers start hidden; setInfo and UpdateButtonStates turn
		// on the ones that apply.
		m_recycleInfoDummy.SetActive(false);
		m_craftInfoDummy.SetActive(false);
		m_rollbackInfoDummy.SetActive(false);

		m_leftButtonContainer.SetActive(false);
		m_rightButtonContainer.SetActive(false);
		m_rollBackButtonContainer.SetActive(false);

		m_closeUIAction = (e) => CloseUI(false);
	}
	/// <summary>
	/// Each stat box opens its own tooltip on enter but shares OnCardExit to close it.
	/// </summary>
	void AddEventListener(GameObject obj, Action<PointerEventData> OnEnter)
	{
		EventListener listener = obj.gameObject.AddComponent<EventListener>();
		listener.onPointerEnter += OnEnter;
		listener.onPointerExit += OnCardExit;
	}

	protected void Start()
	{
		// Craft and recycle ask for confirmation before acting, while the rollback, source,
		// details and XP buttons act at once.
		m_craftButton.onClick.AddListener(() => onCardBuy());
		m_recyclableButton.onClick.AddListener(() => onCardSell());
		m_rollBackButton.onClick.AddListener(() => onShowEvolutiveCardRollbackDetails());
		m_showSourceButton.onClick.AddListener(() => onShowSourceClick());
		m_evolutiveCardDetailsButton.onClick.AddListener(() => onShowEvolutiveCardDetails());
		m_xpGainButton.onClick.AddListener(() => onEvolutiveCardBuyXp());
	}

	/// <summary>
	/// XP changes only affect the evolutive section, so only that part is redrawn.
	/// </summary>
	public void OnXpModifications()
	{
		UpdateEvolutiveCard();
	}
	private bool m_canLevelUpCard;
	/// <summary>
	/// Written by UpdateButtonStates and UpdateEvolutiveCard from the player's kamas and the
	/// max-level state, while LockLevelUpCard is set from outside; the XP button is interactable
	/// only when the card can level up and is not locked.
	/// </summary>
	public bool CanLevelUpCard
	{
		set
		{
			m_canLevelUpCard = value;
			UpdateLevelUpButonState();
		}
	}

	private bool m_lockLevelUpCard;
	public bool LockLevelUpCard
	{
		set
		{
			this.m_lockLevelUpCard = value;
			UpdateLevelUpButonState();
		}
	}

	private void UpdateLevelUpButonState()
	{
		this.m_xpGainButton.interactable = !m_lockLevelUpCard && m_canLevelUpCard;
	}

	/// <summary>
	/// Navigation out of this popup closes it first: the target id is stored, a one-shot handler is
	/// hooked to OnCloseComplete, and that handler raises the event after the close ends.
	/// </summary>
	private void onShowEvolutiveCardRollbackDetails()
	{
		var evoCard = GetEvolutiveCardAsset();

		m_nextEvolutiveCardId = evoCard.Data.Id;
		OnCloseComplete += ShowNextEvolutiveCardRollback;
		CloseUI(true);

	}

	private void onShowEvolutiveCardDetails()
	{
		var evoCard = GetEvolutiveCardAsset();

		m_nextEvolutiveCardId = evoCard.Data.Id;
		OnCloseComplete += ShowNextEvolutiveCard;
		CloseUI(true);

	}
	private EvolutiveCardId m_nextEvolutiveCardId;
	/// <summary>
	/// The handler unsubscribes itself before raising the event, so it fires for this close only.
	/// </summary>
	private void ShowNextEvolutiveCard()
	{
		Clean();
		OnCloseComplete -= ShowNextEvolutiveCard;
		OnEvolutiveCardClick.SafeInvoke(m_nextEvolutiveCardId);
	}
	private void ShowNextEvolutiveCardRollback()
	{
		Clean();
		OnCloseComplete -= ShowNextEvolutiveCardRollback;
		OnEvolutiveCardRollbackClick.SafeInvoke(m_nextEvolutiveCardId);
	}

	private void onShowSourceClick()
	{
		var evoCard = GetEvolutiveCardAsset();
		// The trading card tied to level 0 of the evolutive card is the one opened as the source.
		m_nextTradingCardId = evoCard.Data.Levels[0].RelatedTradingCardId;
		OnCloseComplete += ShowNextSource;
		CloseUI(true);
	}
	/// <summary>
	/// First resolves the evolutive card through the level-up-only map keyed by this trading card;
	/// if that gives no card, it falls back to the evolutive card tied directly to the trading
	/// card. The result can still be null.
	/// </summary>
	EvolutiveCardAsset GetEvolutiveCardAsset()
	{
		var evoCardId = GameSingleton.Instance.EvolutiveCardLevelUpOnlyTradingCards.GetIfExists(m_tradingCard.Id);
		var evoCard = GameSingleton.Instance.GetEvolutiveCard(evoCardId);
		if (evoCard == null)
		{
			evoCard = GameSingleton.Instance.GetEvolutiveCardByTradingCard(m_tradingCard.Id);
		}
		return evoCard;
	}
	TradingCardId m_nextTradingCardId;
	private void ShowNextSource()
	{
		Clean();
		OnCloseComplete -= ShowNextSource;
		OnCardClick.SafeInvoke(m_nextTradingCardId);
	}

	private IEnumerator Reopen()
	{
		yield return null;
		Open();
	}

	private void onCardBuy()
	{
		// On yes, the craft event is raised with the card data and the craft FX is spawned through
		// GameSingleton. The waiting flag then disables the action buttons until UpdateFragments
		// runs.
		PopupInfoUI popup = PopupInfoUI.DisplayWarning(
										GameSingleton.GetText(i18nTextKey.UI_CRAFT_BUY),
										GameSingleton.GetText(i18nTextKey.UI_SURE),
										string.Empty,
										GameSingleton.GetText(i18nTextKey.UI_YES),
										GameSingleton.GetText(i18nTextKey.UI_NO));
		popup.setOnYesAction(() =>
		{
			OnCraftClick.SafeInvoke(m_tradingCard.Data);

			GameSingleton.Instance.StartCoroutine(InstantiateCardFX(m_fxCraft, 0.0f));

			m_waitingForServerResponse = true;
			UpdateButtonStates();
			popup.Close();
		});

		popup.setOnNoAction(() =>
		{
			popup.Close();
		});
	}

	private void onCardSell()
	{
		// Confirmation goes through the RecycleConfirmationUI passed to setInfo; the waiting flag
		// and button refresh happen before the recycle event is raised.
		m_recycleConfirmUI.Open(m_tradingCard, () =>
		{
			m_waitingForServerResponse = true;
			UpdateButtonStates();
			OnRecycleClick.SafeInvoke(m_tradingCard.Data, m_doNotUseBonuses);
			GameSingleton.Instance.StartCoroutine(InstantiateCardFX(m_fxRecycle, 0.0f));
		});
	}

	private void onEvolutiveCardBuyXp()
	{
		EvolutiveCardAsset evolutiveCardAsset = GetEvolutiveCardAsset();

		// The XP FX replaces any current FX and is parented to the XP button, so it moves with
		// that button.
		OnEvolutiveCardBuyXpClick.SafeInvoke(evolutiveCardAsset.Data.Id);
		if (m_currentFx != null)
			GameObject.DestroyImmediate(m_currentFx);

		m_currentFx = Instantiate(m_fxBuyXp, m_xpGainButton.transform.position, m_xpGainButton.transform.rotation) as GameObject;
		m_currentFx.transform.SetParent(m_xpGainButton.transform);
		m_currentFx.transform.localScale = new Vector3(100.0f, 100.0f, 100.0f);
	}

	protected void OnDestroy()
	{
		// Coroutines were started on GameSingleton, which outlives this popup, so they have to be
		// stopped there.
		if (m_coroutine != null)
		{
			GameSingleton.Instance.StopCoroutine(m_coroutine);
			m_coroutine = null;
		}

		if ( m_cardViewPool != null)
		{
			m_cardViewPool.destroy();
			m_cardViewPool = null;
		}
		// The tooltip is not a child of this object, so it is destroyed on its own.
		if( m_cardCapabilities != null )
		{
			Destroy( m_cardCapabilities.gameObject );
			m_cardCapabilities = null;
		}
	}
	
	private Assets.Code.Game.UI.Collection.RecycleConfirmationUI m_recycleConfirmUI = null;
	public void setInfo(TradingCardAsset tradingCard, int count, bool enableRecycling, Assets.Code.Game.UI.Collection.RecycleConfirmationUI recycleConfirmUI)
	{
		// Clean first returns the previous card's views to the pool and detaches the close
		// trigger, so calling setInfo on an open popup does not pile up views.
		Clean();
		m_recycleConfirmUI = recycleConfirmUI;
		m_tradingCard = tradingCard;
		m_cardCount = count;
		m_enableRecycling = enableRecycling;
		m_cardViews.Capacity = m_cardDummies.Length;
		bool pooledItem;
		// Each dummy gets a new view of the card's type, placed at the dummy's origin with unit
		// scale; each view shows a CardInstance with id 0 and has its collider turned off.
		for (int i = 0; i < m_cardDummies.Length; ++i)
		{
			m_cardViews.Add(m_cardViewPool.getFreeItem(m_tradingCard.CardType, out pooledItem));
			m_cardViews[i].gameObject.SetActive(true);
			m_cardViews[i].transform.SetParent(m_cardDummies[i], Vector3.zero, Vector3.one);
			m_cardViews[i].SetCardInstance(new CardInstance((CardInstanceId)0, m_tradingCard), null, null);
			m_cardViews[i].EnableCollider(false);
		}

		// A loader still running for a previous card is stopped before the new one starts, so a
		// late sprite cannot overwrite this card's preview.
		if (m_coroutine != null)
		{
			GameSingleton.Instance.StopCoroutine(m_coroutine);
			m_coroutine = null;
		}
		m_coroutine = GameSingleton.Instance.StartCoroutine(SetPreview(m_tradingCard));

		ApplyCardCount();


		// These are the starting prices from the card's rarity; UpdateButtonStates, which runs at
		// the end, replaces the recycle price with the buying price when a recycle bonus applies.
		var rarity = m_tradingCard.CardData.Rarity;
		var price = OmgMain.DeckConfiguration.GetBuyingPrice(rarity);
		var compensation = OmgMain.DeckConfiguration.GetSellingPrice(rarity);
		m_costRecyclableText.text = "+" + compensation.ToString(CultureInfo.InvariantCulture);
		m_costCraftText.text = "-" + price.ToString(CultureInfo.InvariantCulture);

		// The same remaining-time text feeds both compensation descriptions; UpdateButtonStates
		// decides whether they are shown.
		var remainingTime = OmgMain.PlayerProfile.VersionManager.RemainingTime.RemainingTime(false);
		m_recycleCompensationDescriptionText.text = remainingTime;
		m_rollbackCompensationDescriptionText.text = remainingTime;

		// Sets the starting layout for each display type. InfiniteLvl1 leaves the craft and XP
		// dummies as they were, and InfiniteLvl23 leaves the XP and source dummies, because
		// UpdateButtonStates sets those from the craft availability; a type not listed keeps the
		// previous layout.
		var displayType = m_tradingCard.DisplayType();
		switch (displayType)
		{
			case CardDisplayType.Regular:
				m_leftButtonContainer.SetActive(true);
				m_rightButtonContainer.SetActive(true);
				m_rollBackButtonContainer.SetActive(false);

				m_craftButtonDummy.SetActive(true);
				m_recycleButtonDummy.SetActive(true);

				m_offeringCardContainer.SetActive(false);
				m_evolutiveCardSubCardInfoContainer.SetActive(false);
				m_xpGainButtonDummy.SetActive(false);
				m_showSourceButtonDummy.SetActive(false);
				m_evolutiveCardContainer.SetActive(false);
				m_separator.SetActive(true);
				break;
			case CardDisplayType.InfiniteLvl1:
				m_recycleCompensationDescriptionContainer.SetActive(false);
				m_leftButtonContainer.SetActive(true);
				m_rightButtonContainer.SetActive(true);
				m_rollBackButtonContainer.SetActive(true);

				m_recycleButtonDummy.SetActive(true);
				m_offeringCardContainer.SetActive(false);
				m_evolutiveCardSubCardInfoContainer.SetActive(false);
				m_showSourceButtonDummy.SetActive(false);
				m_evolutiveCardContainer.SetActive(true);
				m_separator.SetActive(true);
				break;

			case CardDisplayType.InfiniteLvl23:
				m_leftButtonContainer.SetActive(true);
				m_rightButtonContainer.SetActive(true);
				m_rollBackButtonContainer.SetActive(false);

				m_craftButtonDummy.SetActive(false);
				m_recycleButtonDummy.SetActive(false);

				m_offeringCardContainer.SetActive(false);
				m_evolutiveCardSubCardInfoContainer.SetActive(true);
				m_evolutiveCardContainer.SetActive(true);
				m_separator.SetActive(true);
				break;
			case CardDisplayType.OfferingReward:
				m_leftButtonContainer.SetActive(true);
				m_rightButtonContainer.SetActive(true);
				m_rollBackButtonContainer.SetActive(false);

				m_craftButtonDummy.SetActive(false);
				m_recycleButtonDummy.SetActive(false);

				m_offeringCardContainer.SetActive(false);
				m_evolutiveCardSubCardInfoContainer.SetActive(true);
				m_xpGainButtonDummy.SetActive(false);
				m_showSourceButtonDummy.SetActive(true);
				m_evolutiveCardContainer.SetActive(false);

				m_separator.SetActive(true);
				break;
			case CardDisplayType.OfferingEliacubeReward:
				m_leftButtonContainer.SetActive(false);
				m_rightButtonContainer.SetActive(false);
				m_rollBackButtonContainer.SetActive(false);

				m_craftButtonDummy.SetActive(false);
				m_recycleButtonDummy.SetActive(false);

				m_offeringCardContainer.SetActive(true);
				m_evolutiveCardSubCardInfoContainer.SetActive(false);
				m_xpGainButtonDummy.SetActive(false);
				m_showSourceButtonDummy.SetActive(false);
				m_evolutiveCardContainer.SetActive(false);
				m_separator.SetActive(false);
				break;
		}
		// Both refreshes run after the layout switch, so they can override what it set.
		UpdateButtonStates();
		UpdateEvolutiveCard();
	}

	public void UpdateKamas()
	{
		UpdateButtonStates();
	}

	/// <summary>
	/// Called when the server result arrives; this is the only place the waiting flag is cleared.
	/// </summary>
	public void UpdateFragments()
	{
		m_waitingForServerResponse = false;
		UpdateButtonStates();
	}

	public void UpdateVersions()
	{
		UpdateButtonStates();
	}

	/// <summary>
	/// Switches between the basic and maxed previews and progress bars, and picks which bar image
	/// UpdateEvolutiveCard resizes.
	/// </summary>
	bool MaxOutCard
	{
		set
		{
			m_maxedCardFx.SetActive(value);
			m_maxedPreviewContainer.SetActive(value);
			m_basicPreviewContainer.SetActive(!value);

			m_progressBarImage = value ? m_maxedEvolutiveCardProgressBar : m_evolutiveCardProgressBar;
			m_basicProgressBarContainer.SetActive(!value);
			m_maxedProgressBarContainer.SetActive(value);
		}
	}
	

	public void UpdateEvolutiveCard()
	{
		if (m_tradingCard == null)
		{
			return;
		}
		var evoCard = GetEvolutiveCardAsset();
		// With no evolutive card, the section is hidden and the basic visuals are restored.
		if (evoCard == null)
		{
      m_evolutiveCardContainer.SetActive( false );
			MaxOutCard = false;
      return;
		}

		// The sub-card hint names the evolutive card: AlreadyMaxedOut gets the "done" text and
		// every other availability gets the default text.
		var availability = m_tradingCard.CanBeCrafted();
		switch (availability)
		{
			case CraftAvailability.AlreadyMaxedOut:
				m_evolutiveCardSubCardInfoText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_SHOW_SOURCE_EXPLAINATION_DONE, evoCard.DisplayedName());
				break;
			case CraftAvailability.OnlyAvailableThroughEvolutiveCards: //fallthrough
			default:
				m_evolutiveCardSubCardInfoText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_SHOW_SOURCE_EXPLAINATION, evoCard.DisplayedName());
				break;
		}

		// A card reached only through the level-up-only map keeps its hint text but hides the
		// evolutive section; only a card tied directly to an evolutive card shows level and
		// progress.
		if (GameSingleton.Instance.GetEvolutiveCardByTradingCard(m_tradingCard.Id) == null)
		{
			m_evolutiveCardContainer.SetActive(false);
			MaxOutCard = false;
			return;
		}

		// Without a server record, the card counts as 0 XP and is not treated as maxed.
		var srvEvoCard = OmgMain.PlayerProfile.GetEvolutiveCard(evoCard.Data.Id);
		if (srvEvoCard != null && srvEvoCard.IsMaxLevel())
		{
			CanLevelUpCard = false;
			m_infoCraftText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_ALREADY_AT_MAX_LEVEL);
			MaxOutCard = true;
		}
		else
		{
			MaxOutCard = false;
		}

		m_evolutiveCardContainer.SetActive(true);
		m_evolutiveCardLevel.text = string.Empty;
		m_evolutiveCardProgressText.text = string.Empty;
		// Progress is the fraction of the current level's XP span. Example: if GetXpForLevel gives
		// 100 for the current level and 200 for the next, xp 150 gives (150 - 100) / (200 - 100) =
		// 0.5 and the text "150/200".
		float progression = 0.0f;
		int xp = srvEvoCard == null ? 0 : srvEvoCard.m_xp;
		var level = EvolutiveCardsHelper.GetLevelAtXp(xp);
		int nextLevel = -1;
		// Levels of 8 and above are drawn as max: a full bar and the max-level texts in place of
		// the XP cost line.
		if (level < 8)
		{
			nextLevel = level + 1;
			var currentMinXp = EvolutiveCardsHelper.GetXpForLevel(level);
			var currentMaxXp = EvolutiveCardsHelper.GetXpForLevel(nextLevel);
			progression = (xp - currentMinXp) / (float)(currentMaxXp - currentMinXp);

			m_evolutiveCardProgressText.text = nextLevel >= 0 ? (xp.ToString(CultureInfo.InvariantCulture) + "/" + EvolutiveCardsHelper.GetXpForLevel(nextLevel)) : string.Empty;
			m_xpRegularLevel.SetActive(true);
			m_xpMaxLevelText.gameObject.SetActive(false);
		}
		else
		{
			m_xpRegularLevel.SetActive(false);
			m_xpMaxLevelText.gameObject.SetActive(true);
			m_xpMaxLevelText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_ALREADY_AT_MAX_LEVEL);
			m_evolutiveCardProgressText.text = GameSingleton.GetText(i18nTextKey.UI_EVOLUTIVE_CARD_LEVEL_MAX);
			progression = 1.0f;
		}
		// level is zero-based here, so level + 1 is what the player sees.
		m_evolutiveCardLevel.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_EVOLUTIVE_CARD_LEVEL, evoCard.DisplayedName(), level + 1);
		if (m_progressBarImage)
		{
			// The left and right borders of the sliced sprite form a minimum width, and only the
			// rest scales with progress. Example: total width 300, borders 10 + 10 and progress
			// 0.5 give (300 - 20) * 0.5 + 20 = 160.
			float SlicedCornersWidth = m_progressBarImage.sprite.border.w + m_progressBarImage.sprite.border.x;
			float newSize = ((m_progressBarImageTotalWidth - SlicedCornersWidth) * progression) + SlicedCornersWidth;
			RectTransform rectTransform = m_progressBarImage.GetComponent<RectTransform>();
			rectTransform.sizeDelta = new Vector2(newSize, rectTransform.sizeDelta.y);
			// At zero progress the bar would still be as wide as its borders, so it is hidden
			// instead.
			m_progressBarImage.gameObject.SetActive(!Mathf.Approximately(progression, 0.0f));
		}
	}

	/// <summary>
	/// Recomputes every action label, price, visibility and interactable state from the card's
	/// current craft, recycle and rollback availability, and does nothing before setInfo has set a
	/// card. setInfo, UpdateCardCount and the Update methods above all call it.
	/// </summary>
	public void UpdateButtonStates()
	{
		if (m_tradingCard == null)
		{
			return;
		}

		// Reset so that a true value left from an earlier InfiniteLvl1 state does not carry into
		// the next recycle event.
		m_doNotUseBonuses = false;

		var rarity = m_tradingCard.CardData.Rarity;

		var displayType = m_tradingCard.DisplayType();
		var availability = m_tradingCard.CanBeCrafted();
		var recyclable = m_tradingCard.CanBeRecycled();
		var rollbackable = m_tradingCard.CanBeRollbacked();

		m_recycleCompensationDescriptionContainer.SetActive(recyclable.Has(RecycleAvailability.RecycleBonus));
		m_rollbackCompensationDescriptionContainer.SetActive(rollbackable.Has(RecycleAvailability.RecycleBonus));

		// With a recycle bonus the button reads as a refund and shows the buying price; without
		// one it reads as a sale and shows the selling price. Rollback follows the same rule
		// below.
		if (recyclable.Has(RecycleAvailability.RecycleBonus))
		{
			m_recycleButtonText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_REFUND_ACTION);
			m_costRecyclableText.text = "+" + OmgMain.DeckConfiguration.GetBuyingPrice(rarity);
		}
		else
		{
			m_recycleButtonText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_SELL_ACTION);
			m_costRecyclableText.text = "+" + OmgMain.DeckConfiguration.GetSellingPrice(rarity);
		}

		if (rollbackable.Has(RecycleAvailability.RecycleBonus))
		{
			m_rollbackButtonText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_REFUND_ACTION);
			m_costRollbackText.text = "+" + OmgMain.DeckConfiguration.GetBuyingPrice(rarity);
		}
		else
		{
			m_rollbackButtonText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_SELL_ACTION);
			m_costRollbackText.text = "+" + OmgMain.DeckConfiguration.GetSellingPrice(rarity);
		}

		// For InfiniteLvl1, recycle shows only when it is allowed. Rollback shows when recycle is
		// not allowed, or when rollback is both allowed and bonused. The shared slot shows the
		// craft button while crafting is Ok or only short on resources, and the XP button
		// otherwise.
		if (displayType == CardDisplayType.InfiniteLvl1)
		{
			bool canBeRecycled = recyclable.Has(RecycleAvailability.Ok);

			m_leftButtonContainer.SetActive(canBeRecycled);
			m_recycleButtonDummy.SetActive(canBeRecycled);
			m_doNotUseBonuses = canBeRecycled;

			bool showRollback = !canBeRecycled || (rollbackable.Has(RecycleAvailability.RecycleBonus) && rollbackable.Has(RecycleAvailability.Ok));
			m_rollBackButtonContainer.SetActive(showRollback);

			bool showCraft = availability == CraftAvailability.Ok || availability == CraftAvailability.NotEnoughResources;
			m_craftButtonDummy.SetActive(showCraft);
			m_xpGainButtonDummy.SetActive(!showCraft);
		}
		else if (displayType == CardDisplayType.InfiniteLvl23)
		{
			// For InfiniteLvl23, the slot switches between XP gain and a button that opens the
			// source card.
			bool onlyAvaiableViaSourceCard = availability == CraftAvailability.OnlyAvailableThroughEvolutiveCards;
			m_xpGainButtonDummy.SetActive(!onlyAvaiableViaSourceCard);
			m_showSourceButtonDummy.SetActive(onlyAvaiableViaSourceCard);
		}
		else if (displayType == CardDisplayType.OfferingEliacubeReward)
		{
			// The offering sheet's name comes from a text key built from the sheet id.
			OfferingSheetId sheetId = OmgMain.OfferingsManager.UnlockedCardsPerSheet.GetIfExists(m_tradingCard.Id);
			string sheetName = GameSingleton.GetText("OFFERING_SHEET_NAME_" + sheetId);
			switch (availability)
			{
				case CraftAvailability.AlreadyMaxedOut:
					m_offeringSourceInfoText.text = GameSingleton.GetText(i18nTextKey.UI_CARD_ONLY_AVAILABLE_THROUGH_OFFERING_SHEET_COMPLETION_DONE, sheetName);
					break;
				case CraftAvailability.OnlyAvailableThroughEvolutiveCards: //fallthrough
				case CraftAvailability.OnlyAvailableThroughOfferingPageCompletion: //fallthrough
				default:
					m_offeringSourceInfoText.text = GameSingleton.GetText(i18nTextKey.UI_CARD_ONLY_AVAILABLE_THROUGH_OFFERING_SHEET_COMPLETION, sheetName);
					break;
			}
		}

		// Each interactable state combines availability with the waiting flag; recycle and
		// rollback also need m_enableRecycling.
		m_craftButton.interactable = availability == CraftAvailability.Ok && !m_waitingForServerResponse;
		m_recyclableButton.interactable = recyclable.Has(RecycleAvailability.Ok) && !m_waitingForServerResponse && m_enableRecycling;
		m_rollBackButton.interactable = rollbackable.Has(RecycleAvailability.Ok) && !m_waitingForServerResponse && m_enableRecycling;

		// Hint texts are cleared first; an empty text also keeps the hover hint box from opening.
		m_infoCraftText.text = string.Empty;
		m_infoRecycleText.text = string.Empty;
		// NotEnoughCardsAvailable wins first, then IsPresetCard. Otherwise the exact availability
		// value picks a reason, and any combined value falls to default with no text.
		if (recyclable.Has(RecycleAvailability.NotEnoughCardsAvailable))
		{
			m_infoRecycleText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_CARD_NOT_IN_DECK);
		}
		else
		{
			if (recyclable.Has(RecycleAvailability.IsPresetCard))
			{
				m_infoRecycleText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_CARD_UNCRAFTABLE);
			}
			else
				switch (recyclable)
				{
					case RecycleAvailability.IsPresetCard:
						m_infoRecycleText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_CARD_UNCRAFTABLE);
						break;
					case RecycleAvailability.CantRecycleDungeonCards:
						m_infoRecycleText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_DONT_CRAFT_DUNGEON_CARDS);
						break;
					case RecycleAvailability.CantRecycleCommunityCards:
						m_infoRecycleText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_DONT_CRAFT_COMMUNITY_CARDS);
						break;
					case RecycleAvailability.CantRecyclePromotionalCards:
						m_infoRecycleText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_DONT_CRAFT_PROMOTIONAL_CARDS);
						break;
					case RecycleAvailability.CantRecycleTournamentCards:
						m_infoRecycleText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_DONT_CRAFT_TOURNAMENT_CARDS);
						break;
					case RecycleAvailability.CantRecycleTreasureCards:
						m_infoRecycleText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_DONT_CRAFT_TREASURE_CARDS);
						break;
					default:
						break;
				}
		}

		var evoCard = GetEvolutiveCardAsset();
		// Craft hint order: non-maxed InfiniteLvl23 and OfferingReward cards get no hint; a maxed
		// Regular card gets the already-max text; InfiniteLvl1 or Regular cards short on resources
		// get the price text; every other case maps the availability to its reason.
		if ((displayType == CardDisplayType.InfiniteLvl23
				|| displayType == CardDisplayType.OfferingReward)
			&& availability != CraftAvailability.AlreadyMaxedOut)
		{
		}
		else if (displayType == CardDisplayType.Regular && availability == CraftAvailability.AlreadyMaxedOut)
		{
			m_infoCraftText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_CARD_ALREADY_MAX);
		}
		else if ((displayType == CardDisplayType.InfiniteLvl1
				|| displayType == CardDisplayType.Regular)
				&& availability == CraftAvailability.NotEnoughResources)
		{
			m_infoCraftText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_PRICE_TOO_HIGH);
		}
		else
			switch (availability)
			{
				case CraftAvailability.IsPresetCard:
					m_infoCraftText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_CARD_UNCRAFTABLE);
					break;
				case CraftAvailability.CantCraftDungeonCards:
					m_infoCraftText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_DONT_CRAFT_DUNGEON_CARDS);
					break;
				case CraftAvailability.CantCraftCommunityCards:
					m_infoCraftText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_DONT_CRAFT_COMMUNITY_CARDS);
					break;
				case CraftAvailability.CantCraftPromotionalCards:
					m_infoCraftText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_DONT_CRAFT_PROMOTIONAL_CARDS);
					break;
				case CraftAvailability.CantCraftTournamentCards:
					m_infoCraftText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_DONT_CRAFT_TOURNAMENT_CARDS);
					break;
				case CraftAvailability.CantCraftTreasureCards:
					m_infoCraftText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_DONT_CRAFT_TREASURE_CARDS);
					break;
				default:
					break;
			}

		if (displayType == CardDisplayType.InfiniteLvl1 || displayType == CardDisplayType.InfiniteLvl23)
		{
            EvolutiveCardId evoCardId = evoCard.Data.Id;
			var srvEvoCard = OmgMain.PlayerProfile.GetEvolutiveCard(evoCardId);
			int lvl = srvEvoCard == null ? 0 : srvEvoCard.m_level;
			// The XP cost is looked up at the player's level capped at 7, so any higher level is
			// priced as level 7.
			lvl = System.Math.Min(lvl, 7);
			var cost = EvolutiveCardsHelper.GetXpGainKamaCostAtLevel(lvl);
			m_xpCostText.text = "-" + cost;
			m_xpGainText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_XP_GAIN, 100);
			// At max level the XP button is disabled, and the max-level hint replaces any craft
			// hint set above.
			if (srvEvoCard != null && srvEvoCard.IsMaxLevel())
			{
				CanLevelUpCard = false;
				m_infoCraftText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_ALREADY_AT_MAX_LEVEL);
			}
			else
			{
				// The XP button is enabled only when the player's kamas cover the cost; the
				// shortage hint appears only if the player owns at least one copy.
				var canLevelUpCard = OmgMain.PlayerProfile.Kamas >= cost;
				CanLevelUpCard = canLevelUpCard;
				if (m_cardCount > 0 && !canLevelUpCard)
				{
					m_infoCraftText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_NOT_ENOUGH_RESOURCE_FOR_XP_GAIN);
				}
			}
		}
	}

	/// <summary>
	/// Reads this card's count from the given map, then redraws the copies, the buttons and the
	/// evolutive section in that order.
	/// </summary>
	public void UpdateCardCount(IDictionary<TradingCardId, int> cardsCount)
	{
		if (m_tradingCard == null)
		{
			return;
		}

		m_cardCount = cardsCount.GetIfExists(m_tradingCard.Id);
		ApplyCardCount();
		UpdateButtonStates();
		UpdateEvolutiveCard();
	}

	/// <summary>
	/// Only a card with zero copies gets an effect material: the craft material when crafting is
	/// Ok, the unavailable material for blocked or unaffordable states, and none when maxed or for
	/// any other value.
	/// </summary>
	private void ApplyCardCount()
	{
		m_cardCountText.text = "x" + m_cardCount;
		Material effectMaterial = null;
		Material effectTextMaterial = null;
		if (m_cardCount == 0)
		{
			var state = m_tradingCard.CanBeCrafted();
			switch (state)
			{
				case CraftAvailability.Ok:
					effectMaterial = m_cardCraftMaterial;
					effectTextMaterial = m_cardCraftTextMaterial;
					break;
				case CraftAvailability.OnlyAvailableThroughEvolutiveCards:
				case CraftAvailability.NotEnoughResources:
				case CraftAvailability.CantCraftCommunityCards:
				case CraftAvailability.CantCraftTournamentCards:
				case CraftAvailability.CantCraftTreasureCards:
				case CraftAvailability.CantCraftPromotionalCards:
				case CraftAvailability.CantCraftDungeonCards:
					effectMaterial = m_cardUnavailableMaterial;
					break;
				case CraftAvailability.AlreadyMaxedOut:
				default:
					effectMaterial = null;
					break;
			}
		}


		// View 0 is always shown at full colour. View i behind it is shown only while i is below
		// the count and darkens as 0.5 / i, so view 1 is 0.5 grey and view 2 is 0.25. Example: a
		// count of 2 with three dummies shows views 0 and 1.
		for (int i = 0; i < m_cardViews.Count; ++i)
		{
			if (i == 0)
			{
				m_cardViews[i].SetColor(Color.white);
				m_cardViews[i].gameObject.SetActive(true);
			}
			else
			{
				float shade = 0.5f / i;
				m_cardViews[i].SetColor(new Color(shade, shade, shade, 1));
				m_cardViews[i].gameObject.SetActive(i < m_cardCount);
			}
			m_cardViews[i].ApplyEffectMaterial(effectMaterial, effectTextMaterial);
		}
	}

	IEnumerator SetPreview(TradingCardAsset tradingCard)
	{
		// Both previews are hidden first, so the old card's preview does not stay on screen while
		// the new one loads.
		m_creaturePreviewObject.SetActive(false);
		m_spellPreviewObject.SetActive(false);


		switch (tradingCard.CardType)
		{
			// A summon loads its model's bundle, waits for it, then loads "<model>_preview.tga" as
			// a sprite. The creature preview shows only if that sprite exists, and the bundle is
			// unloaded either way.
			case CardType.Summon:
				CardDataAsset cardDataAsset = tradingCard.CardDataAsset;
				string summonName = cardDataAsset.ModelName;
				string bundleName = AssetBundleUtility.GetSummonBundleName(summonName);
				AssetBundleLoadOperation bundleLoadOp = AssetBundleManager.LoadAssetBundle(bundleName);
				while (!bundleLoadOp.isDone)
				{
					yield return null;
				}
				string previewName = Path.GetFileNameWithoutExtension(summonName) + "_preview.tga";
				AssetBundleLoadAssetOperation previewLoadOp = AssetBundleManager.LoadAsset<Sprite>(bundleName, previewName);
				yield return previewLoadOp;
				Sprite sprite = previewLoadOp.GetAsset<Sprite>();
				if (null != sprite)
				{
					m_creaturePreviewObject.SetActive(true);
					m_spellPreviewObject.SetActive(false);
					m_creaturePreview.sprite = sprite;
					m_creaturePreview.SetNativeSize();
				}
				AssetBundleManager.UnloadAssetBundle(bundleName);
				break;
			// A spell loads its illustration at once and tints the FX material with the god type's
			// two army spell colours.
			case CardType.Spell:
				m_creaturePreviewObject.SetActive(false);
				m_spellPreviewObject.SetActive(true);
				m_spellImage.sprite = tradingCard.LoadIllustrationImmediate();
				var godData = GameSingleton.Instance.GodUIAssetDictionnary[tradingCard.CardData.GodType];
				m_spellFx.material.SetColor("_Color1", godData.ArmySpellFXColor1);
				m_spellFx.material.SetColor("_Color2", godData.ArmySpellFXColor2);
				break;
			default:
				break;
		}

		// The close trigger is attached only after the preview is set and a short wait, so presses
		// before then do not close the popup.
		yield return new WaitForSeconds(0.05f);
		m_closeBackground.gameObject.addEventTriggerEntry(EventTriggerType.PointerDown, m_closeUIAction);
	}

	/// <summary>
	/// The current FX is destroyed before the delay, so nothing shows during the wait; the new FX
	/// is parented to m_cardFXDummy.
	/// </summary>
	IEnumerator InstantiateCardFX(GameObject fx, float delay)
	{
		if (m_currentFx != null)
			GameObject.DestroyImmediate(m_currentFx);
		yield return new WaitForSeconds(delay);

		m_currentFx = Instantiate(fx, m_cardFXDummy.position, m_cardFXDummy.rotation) as GameObject;
		m_currentFx.transform.SetParent(m_cardFXDummy);
		m_currentFx.transform.localScale = new Vector3(100.0f, 100.0f, 100.0f);
	}
	
	/// <summary>
	/// The bool tells onCloseUI listeners whether an evolutive view should open next; the close
	/// button and background pass false.
	/// </summary>
	public void CloseUI(bool andOpenEvolutiveCards)
	{
		Close();
		Clean();
		onCloseUI.SafeInvoke(andOpenEvolutiveCards);
	}

	/// <summary>
	/// Releases the views, removes the close trigger and destroys the current FX, but leaves
	/// m_tradingCard set, so refresh calls that arrive after closing still run.
	/// </summary>
	private void Clean()
	{
		m_closeBackground.gameObject.removeEventTriggerEntry(EventTriggerType.PointerDown, m_closeUIAction);

		for (int i = 0; i < m_cardViews.Count; ++i)
		{
			m_cardViewPool.releaseItem(m_cardViews[i]);
		}
		m_cardViews.Clear();

		if (m_currentFx != null)
			GameObject.DestroyImmediate(m_currentFx);
	}

	/// <summary>
	/// The tooltip attaches to the front view; on mobile UI it opens with no delay and no fade-in.
	/// </summary>
	private void OnCardEnter(PointerEventData eventData)
	{
		if (m_cardViews.Count == 0)
		{
			return;
		}

		if (m_cardCapabilities == null)
		{
			m_cardCapabilities = Instantiate(OmgMain.TooltipFactory.CardCapacityTooltip);
		}
		m_cardCapabilities.attachToCard(m_cardViews[0], CardCapacitiesTooltipUI.HorizontalAlignement.RIGHT, CardCapacitiesTooltipUI.VerticalAlignement.MIDDLE);
		float delay = 0.2f;
		float timeToOpen = 0.05f;
		if (PlayerPreferences.UseMobileUI)
		{
			delay = 0.0f;
			timeToOpen = 0.0f;
		}
		m_cardCapabilities.Open(0.0f, delay, timeToOpen);
	}

	/// <summary>
	/// On mobile UI the tooltip stays for 2 seconds after the pointer leaves instead of closing
	/// right away.
	/// </summary>
	private void OnCardExit(PointerEventData eventData)
	{
		float timeToClose = 0.0f;
		if (PlayerPreferences.UseMobileUI)
		{
			timeToClose = 2.0f;
		}
		if (m_cardCapabilities != null)
		{
			m_cardCapabilities.Close(timeToClose, 0.1f);
		}
	}

	/// <summary>
	/// Life, attack and movement tooltips apply to summons only, while the AP tooltip applies to
	/// any card.
	/// </summary>
	private void OnLifeEnter(PointerEventData eventData)
	{
		if (IsCardSummon())
		{
			DisplayStat(CardCapacity.PV);
		}
	}
	private void OnPAEnter(PointerEventData eventData)
	{
		DisplayStat(CardCapacity.AP);
	}

	private void OnAtkEnter(PointerEventData eventData)
	{
		if (IsCardSummon())
		{
			DisplayStat(CardCapacity.Attack);
		}
	}

	private void OnPMEnter(PointerEventData eventData)
	{
		if (IsCardSummon())
		{
			DisplayStat(CardCapacity.PM);
		}
	}
	private bool IsCardSummon()
	{
		return m_tradingCard != null && m_tradingCard.CardType == CardType.Summon;
	}

	/// <summary>
	/// Opens the tooltip under the front view with only the given capacity and an empty
	/// linked-capacity dictionary, using the desktop timings on every platform.
	/// </summary>
	private void DisplayStat(CardCapacity capacity)
	{
		if (m_cardViews.Count == 0)
		{
			return;
		}

		if (m_cardCapabilities == null)
		{
			m_cardCapabilities = Instantiate(OmgMain.TooltipFactory.CardCapacityTooltip);
		}
		m_cardCapabilities.attachToCard(m_cardViews[0], CardCapacitiesTooltipUI.HorizontalAlignement.RIGHT, CardCapacitiesTooltipUI.VerticalAlignement.BOTTOM, capacity.Single(), new CardDataAsset.LinkedCardCapacityDictionnary());
		m_cardCapabilities.Open(0.0f, 0.2f, 0.05f);
	}
}
