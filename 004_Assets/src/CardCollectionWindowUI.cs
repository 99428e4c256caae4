/*
 * Drives a card collection screen in one of two modes chosen by Init: browsing the player's
 * collection, or building a deck. In deck building, the card list shows owned copies not yet in
 * the deck, and clicks or drags move cards between the list and the deck window. Card data arrives
 * through SetCards, which sorts it once, stores the owned counts and the set of new cards, and
 * pushes the filtered result to the card list. Every later filter change re-runs GetFilteredCards
 * over that sorted list. Cards leave the new set when hovered, clicked or when the page showing
 * them is left, and their ids collect in ToMarkAsSeen. Craft, recycle and evolutive actions from
 * the popups are not carried out here; they are re-raised as this class's public events.
 */
using Pelnerix.Framework.Helpers.Extensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Globalization;
using com.pelnerix.omg.data;
using Assets.Art.UI.NewUI.Code.Collection;
using UnityEngine.Events;
using com.pelnerix.omg.bundle;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.UI.Collection.EvolutiveCard;
using Assets.Code.Game.UI.Collection;
using Assets.Art.UI.NewUI.Code.Common.DropDown;
using Assets.Code.Game.UI.Common.DropDown;
using i18n = Pelnerix.Framework.i18n;

/// <summary>
/// Subclasses implement SetLayoutMode, which Init calls last with the chosen mode, so layout
/// changes happen after the deck and god choices are set.
/// </summary>
public abstract class CardCollectionWindowUI : AnimatedMenu
{
    /// <summary>
    /// These are the two line counts of the card list: two lines by default, three when the saved
    /// full-mode preference is true. Init and SwitchCardListNbLines both map the preference value
    /// true to SMALL_CARD_NB_LINES.
    /// </summary>
    private const int BIG_CARD_NB_LINES = 2;
    private const int SMALL_CARD_NB_LINES = 3;

    [Header("Filters")]
    [SerializeField]
    protected DropDownGod m_godDropDown;

    [SerializeField]
    protected CreatureFilter m_creatureFilter;

    [SerializeField]
    protected SpellFilter m_spellFilter;


    [SerializeField]
    protected DropDownCardType m_cardTypeDropDown;

    [SerializeField]
    protected DropDownExtension m_extensionDropDown;

    [SerializeField]
    protected DropDownRarity m_rarityDropDown;

    [SerializeField]
    protected CardFiltrer m_costFilter;

    [SerializeField]
    protected SearchField m_researchField;

    [SerializeField]
    protected PrefabPath m_comboboxHighlight;


    [SerializeField]
    protected PrefabPath m_buttonHighlight;


    [SerializeField]
    [Header("CardList")]
    protected CardList m_cardList;

    [SerializeField]
    protected Button m_switchCardListNbLinesButton;

    [SerializeField]
    protected RectTransform m_cardWindow;


    [SerializeField]
    protected Material m_craftableMaterial;

    [SerializeField]
    protected Material m_craftableTextMaterial;


    [SerializeField]
    protected Material m_uncraftableMaterial;

    [SerializeField]
    protected Material m_disableMaterial;

    /// <summary>
    /// This zone is handed to the drag helper when a card from the list is dragged; onCardEndDrag
    /// adds the card to the deck when the helper reports a drop.
    /// </summary>
    [SerializeField]
    protected RectTransform m_carDroppableZone;


    /// <summary>
    /// This drop zone is used for drags that start from a deck card; a reported drop removes that
    /// copy from the deck.
    /// </summary>
    [SerializeField]
    protected RectTransform m_carDeckDroppableZone;

    [SerializeField]
    protected CardDragAndDrop m_cardDragAndDrop;


    [Header("Recycle")]
    [SerializeField]
    protected CraftUI m_craftUI;


    [Header("Page")]
    [SerializeField]
    protected Text m_pageText;


    [Header("Popup")]
    [SerializeField]
    protected CollectionCardZoomPopupUI m_cardZoomPopup;


    [SerializeField]
    protected EvolutiveDetailsCardView m_evolutiveCardPopup;

    [SerializeField]
    protected EvolutiveCardRollbackDetailsView m_evolutiveCardRollbackDetailsPopup;

    [SerializeField]
    protected RecycleConfirmationUI m_recycleConfirmUI;

    [SerializeField]
    [Header("Deck")]
    protected DeckWindow m_deckWindow;

    /// <summary>
    /// Tint for deck-building cards that are owned but refused by the deck rules, or whose slot has
    /// no copy left; it is set in onCardStateUpdate.
    /// </summary>
    [SerializeField]
    protected Color m_unselectableCardColor;

    [SerializeField]
    [Header("Wait server blocker")]
    protected GameObject m_waitInfo;

    /// <summary>
    /// Background behind the zoom popups. It fades to 60% black when a zoom opens and back to
    /// transparent when one closes.
    /// </summary>
    [SerializeField]
    private Image m_cardZoomBG;

    public event Action<TradingCard> OnCardBuy;

    public event Action<TradingCard, bool> OnCardSell;

    public event Action<EvolutiveCardId> OnEvolutiveCardBuyXp;

    public event Action OnRecycleWindowOpen;

    public event Action OnRecycleWindowClose;

    public event Action OnAutoRecycle;

    public event Action<TradingCardAsset> OnCardAddedToDeck;

    public event Action<TradingCardAsset> OnCardRemovedFromDeck;

    public Button RecycleButton
    {
        get { return m_craftUI.RecycleButton; }
    }

    /// <summary>
    /// Setting this true makes UpdateFilters ignore filter changes and shows the wait blocker until
    /// SetCards clears the flag.
    /// </summary>
    public bool WaitForCardList
    {
        set
        {
            m_waitingForCardList = value;
            updateWaitInfoVisibility();
        }
    }

    public bool WaitForDeckSaved
    {
        get { return m_waitingForDeckSaved; }
        set
        {
            m_waitingForDeckSaved = value;
            updateWaitInfoVisibility();
        }
    }

    /// <summary>
    /// An id is appended each time a new card is marked as seen, and it can only be appended again
    /// after the card re-enters the new set. This class never empties the list.
    /// </summary>
    public List<TradingCardId> ToMarkAsSeen
    {
        get { return m_toMarkAsSeen; }
    }

    public DeckWindow DeckWindow
    {
        get
        {
            return m_deckWindow;
        }
    }

    /// <summary>
    /// Every card from the last SetCards, in CardCollectionFiltering order. Filtering always starts
    /// from this list, so the filtered result keeps that order.
    /// </summary>
    protected List<TradingCardAsset> m_allCardsSorted;
    protected List<TradingCardAsset> m_filteredCards;
    private List<TradingCardId> m_toMarkAsSeen = new List<TradingCardId>();

    /// <summary>
    /// Owned copies per card id as given to SetCards. In deck building the card list receives a
    /// copy reduced by deck occurrences, while this dictionary stays unreduced.
    /// </summary>
    protected IDictionary<TradingCardId, int> m_cardsCount;
    /// <summary>
    /// Cards still flagged as new. The set passed to SetCards is stored by reference and is shrunk
    /// in place by MarkCardAsSeen.
    /// </summary>
    protected HashSet<TradingCardId> m_newCards;

    protected TextCardFilter m_textFilter;

    /// <summary>
    /// Ids on the page currently shown. They are held until the page changes or the list is
    /// re-filtered, then all marked as seen together.
    /// </summary>
    private IEnumerable<TradingCardId> m_displayedCards;

    /// <summary>
    /// Starts true, so filter changes made before the first SetCards do nothing.
    /// </summary>
    private bool m_waitingForCardList = true;

    private bool m_waitingForDeckSaved;

    protected CollectionDisplayMode m_displayMode;

    /// <summary>
    /// Each popup starts inactive with its CanvasGroup alpha at 0. OpenCardZoom reactivates the
    /// zoom popup before opening it.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        m_cardZoomPopup.gameObject.SetActive(false);
        m_evolutiveCardPopup.gameObject.SetActive(false);
        m_evolutiveCardRollbackDetailsPopup.gameObject.SetActive(false);
        m_recycleConfirmUI.gameObject.SetActive(false);

        m_cardZoomPopup.GetComponent<CanvasGroup>().alpha = 0.0f;
        m_evolutiveCardPopup.GetComponent<CanvasGroup>().alpha = 0.0f;
        m_evolutiveCardRollbackDetailsPopup.GetComponent<CanvasGroup>().alpha = 0.0f;
        m_recycleConfirmUI.GetComponent<CanvasGroup>().alpha = 0.0f;
    }

    /// <summary>
    /// Picks the mode from whether a deck is given. Collection mode shows the card type drop-down
    /// and every god available in the deck configuration. Deck building hides the drop-down, which
    /// makes GetFilteredCards force the owned-cards filter, gives the deck to the deck window and
    /// offers only that deck's god. Each mode reads its own saved line-count preference.
    /// </summary>
    public void Init(Deck deck = null)
    {
        if (deck == null)
        {	// Card collection mode
            m_displayMode = CollectionDisplayMode.COLLECTION;
            m_cardTypeDropDown.gameObject.SetActive(true);

            // Set card combos
            m_godDropDown.setGods(OmgMain.DeckConfiguration.AvailableGods);
            m_cardList.InitNbLines(PlayerPreferences.CollectionCardListFullMode ? SMALL_CARD_NB_LINES : BIG_CARD_NB_LINES);
        }
        else
        {	// Deckbuilding mode
            m_displayMode = CollectionDisplayMode.DECKBUILDING;
            m_cardTypeDropDown.gameObject.SetActive(false);

			// Set deck window
			m_deckWindow.setDeck(deck);

            // Set card combos
            m_godDropDown.setGods(new God[] { m_deckWindow.Deck.God });
            m_cardList.InitNbLines(PlayerPreferences.DeckBuildingCardListFullMode ? SMALL_CARD_NB_LINES : BIG_CARD_NB_LINES);
        }

        SetLayoutMode(m_displayMode);
    }

    /// <summary>
    /// Wires widget events to handlers. Each filter widget re-filters with transitions and ignores
    /// the value it reports, since GetFilteredCards reads every widget's predicate itself. Popup
    /// and craft actions are forwarded to this class's events. A rollback from the rollback popup
    /// always sells with false as the second argument, and closing that popup always fades the
    /// background.
    /// </summary>
    protected virtual void Start()
    {
        m_cardList.OnCardClick += onCardClick;
        m_cardList.OnCardBeginDrag += onCardBeginDrag;
        m_cardList.OnCardDrag += onCardDrag;
        m_cardList.OnCardEngDrag += onCardEndDrag;
        m_cardList.OnCardEnter += OnCardEnter;
        m_cardList.OnCardViewStateUpdate += onCardStateUpdate;
        m_cardList.OnPageChanged += OnPageChange;

        m_switchCardListNbLinesButton.onClick.AddListener(SwitchCardListNbLines);

        m_researchField.Text = string.Empty;
        // The name filter applies when editing ends, not on each keystroke.
        m_researchField.OnEndEdit += s => SetNameFilter(s, true);

        m_godDropDown.OnFilterChange += f => UpdateFilters(true);
        m_cardTypeDropDown.OnFilterChange += f => UpdateFilters(true);
        m_extensionDropDown.OnFilterChange += f => UpdateFilters(true);
        m_costFilter.OnFilterChange += f => UpdateFilters(true);
        m_creatureFilter.OnFilterChange += f => UpdateFilters(true);
        m_spellFilter.OnFilterChange += f => UpdateFilters(true);
        m_rarityDropDown.OnFilterChange += f => UpdateFilters(true);

        m_cardZoomPopup.OnCraftClick += (c) => OnCardBuy.SafeInvoke(c);
        m_cardZoomPopup.OnRecycleClick += (c, doNotUseBonuses) => OnCardSell.SafeInvoke(c, doNotUseBonuses);
        m_cardZoomPopup.OnCardClick += OnCardClick;
        m_cardZoomPopup.OnEvolutiveCardClick += OnEvolutiveCardClick;
        m_cardZoomPopup.OnEvolutiveCardRollbackClick += OnEvolutiveCardRollbackClick;
        m_cardZoomPopup.OnEvolutiveCardBuyXpClick += (c) => OnEvolutiveCardBuyXp.SafeInvoke(c);

        m_evolutiveCardRollbackDetailsPopup.onRollback += (c) => OnCardSell.SafeInvoke(c, false);

        m_cardZoomPopup.onCloseUI += onCardZoomClose;
        m_evolutiveCardPopup.onCloseUI += onCardZoomClose;
        m_evolutiveCardRollbackDetailsPopup.onCloseUI += () => onCardZoomClose(false);
        m_evolutiveCardPopup.onCardClick += OnCardClick;
        m_evolutiveCardPopup.onOfferingId += OnOfferingClick;

        m_craftUI.OnAutoRecycle += () => OnAutoRecycle.SafeInvoke();
        m_craftUI.OnAutoRecycleOpen += () => OnRecycleWindowOpen.SafeInvoke();
        m_craftUI.OnAutoRecycleClose += () => OnRecycleWindowClose.SafeInvoke();

        m_deckWindow.OnCardClick += onDeckCardClick;
        m_deckWindow.OnCardBeginDrag += onDeckCardBeginDrag;
        m_deckWindow.OnCardDrag += onDeckCardDrag;
        m_deckWindow.OnCardEndDrag += onDeckCardEndDrag;
    }

    /// <summary>
    /// Hovering a card marks it as seen and refreshes the list and card type counters right away.
    /// </summary>
    private void OnCardEnter(CardListSlot arg1, PointerEventData arg2)
    {
        MarkCardAsSeen(arg1.CardView.TradingCard.Id);
    }

    /// <summary>
    /// Marks each id of the page being left as seen without refreshing per card, then refreshes the
    /// list and counters once. Setting m_displayedCards to null makes a second call before the next
    /// page change do nothing.
    /// </summary>
    private void MarkDisplayedCardAsSeen()
    {
        if (m_displayedCards == null)
            return;
        foreach (var id in m_displayedCards)
        {
            MarkCardAsSeen(id, false);
        }

        m_cardList.SetNewCards(m_newCards);
        m_cardTypeDropDown.UpdateCounters(m_cardsCount, m_newCards);
        m_displayedCards = null;
    }

    /// <summary>
    /// Shows a one-based page label; for example, index 0 of 5 pages gives "1/5". The old page is
    /// marked seen before the new page's ids are stored, so a page's cards count as seen only once
    /// the user leaves that page.
    /// </summary>
    private void OnPageChange(int index, int nbPages, IEnumerable<TradingCardId> cards)
    {
        m_pageText.text = (index + 1).ToString(CultureInfo.InvariantCulture) + "/" +
                          nbPages.ToString(CultureInfo.InvariantCulture);
        MarkDisplayedCardAsSeen();
        m_displayedCards = cards;
    }

    /// <summary>
    /// Only ids still in m_newCards are recorded, so repeated hovers or clicks add an id once. This
    /// needs SetCards to have assigned m_newCards first.
    /// </summary>
    private void MarkCardAsSeen(TradingCardId cardId, bool andUpdate = true)
    {
        if (!m_newCards.Contains(cardId))
            return;
        m_newCards.Remove(cardId);
        m_toMarkAsSeen.Add(cardId);
        if (andUpdate)
        {
            m_cardList.SetNewCards(m_newCards);
            m_cardTypeDropDown.UpdateCounters(m_cardsCount, m_newCards);
        }
    }

    /// <summary>
    /// Toggles between the two line counts and saves the choice for the current mode only. For
    /// example, with NbLines at 2, isFullMode is true, so the list switches to 3 lines and the
    /// preference stores true, which Init maps back to 3 lines.
    /// </summary>
    private void SwitchCardListNbLines()
    {
        bool isFullMode = m_cardList.NbLines != SMALL_CARD_NB_LINES;
        m_cardList.SwitchNbLines(isFullMode ? SMALL_CARD_NB_LINES : BIG_CARD_NB_LINES);

        switch (m_displayMode)
        {
            case CollectionDisplayMode.COLLECTION:
                PlayerPreferences.CollectionCardListFullMode = isFullMode;
                break;
            case CollectionDisplayMode.DECKBUILDING:
                PlayerPreferences.DeckBuildingCardListFullMode = isFullMode;
                break;
        }
    }

    /// <summary>
    /// Fades the zoom background to transparent over 0.2 s. When andOpen is true the background is
    /// left as it is.
    /// </summary>
    private void onCardZoomClose(bool andOpen)
    {
        if (!andOpen)
            LeanTween.color(m_cardZoomBG.GetComponent<RectTransform>(), new Color(0, 0, 0, 0), 0.2f);
    }

    public void OnXpModifications()
    {
        m_cardZoomPopup.OnXpModifications();
    }

    public bool LockCardLevelUpCard
    {
        set { m_cardZoomPopup.LockLevelUpCard = value; }
    }
    private void OnOfferingClick(OfferingId obj)
    {
    }

    /// <summary>
    /// Recycling is offered only when no level of the evolutive card has more than one offering.
    /// For example, levels with 1, 1 and 2 offerings give canRecycle false. This popup also
    /// receives the shared recycle confirmation window.
    /// </summary>
    private void OnEvolutiveCardRollbackClick(EvolutiveCardId evolutiveCardId)
    {
        var evolutiveCardAsset = GameSingleton.Instance.GetEvolutiveCard(evolutiveCardId);
        var canRecycle = !evolutiveCardAsset.Data.Levels.Any(data => data.Offerings.Count > 1);
        m_evolutiveCardRollbackDetailsPopup.SetInfo(evolutiveCardAsset, canRecycle, m_recycleConfirmUI);
        m_evolutiveCardRollbackDetailsPopup.Open();
    }

    /// <summary>
    /// Uses the same recycle rule as the rollback view, but the detail popup gets no confirmation
    /// window.
    /// </summary>
    private void OnEvolutiveCardClick(EvolutiveCardId evolutiveCardId)
    {
        var evolutiveCardAsset = GameSingleton.Instance.GetEvolutiveCard(evolutiveCardId);
        var canRecycle = !evolutiveCardAsset.Data.Levels.Any(data => data.Offerings.Count > 1);
        m_evolutiveCardPopup.SetInfo(evolutiveCardAsset, canRecycle);
        m_evolutiveCardPopup.Open();
    }


    /// <summary>
    /// Card clicks inside the zoom and evolutive popups arrive here. The card is marked seen, then
    /// the zoom opens on it with its unreduced owned count.
    /// </summary>
    private void OnCardClick(TradingCardId tradingCardId)
    {
        MarkCardAsSeen(tradingCardId);

        var tradingCardAsset = GameSingleton.Instance.GetTradingCard(tradingCardId);
        OpenCardZoom(tradingCardAsset, m_cardsCount.GetIfExists(tradingCardId));
    }

    /// <summary>
    /// The third argument allows recycling from the zoom only in collection mode. The popup is
    /// activated now, but its Open runs one frame later in the coroutine.
    /// </summary>
    protected void OpenCardZoom(TradingCardAsset tradingCard, int count)
    {
        m_cardZoomPopup.gameObject.SetActive(true);
        m_cardZoomPopup.setInfo(tradingCard, count, m_displayMode == CollectionDisplayMode.COLLECTION,
            m_recycleConfirmUI);
        StartCoroutine(OpenCardZoomCoroutine());
    }

    /// <summary>
    /// Waits one frame after activation, then opens the popup and fades the background to 60% black
    /// over 0.2 s, the reverse of onCardZoomClose.
    /// </summary>
    IEnumerator OpenCardZoomCoroutine()
    {
        yield return null;
        m_cardZoomPopup.Open();

        LeanTween.color(m_cardZoomBG.GetComponent<RectTransform>(), new Color(0, 0, 0, 0.6f), 0.2f);
    }

    /// <summary>
    /// Entry point for server data. It sorts and filters the cards, clears the wait flag, and
    /// pushes counts to every view.
    /// </summary>
    public void SetCards(List<TradingCardAsset> cards, IDictionary<TradingCardId, int> cardsCount, HashSet<TradingCardId> newCards)
    {
		m_allCardsSorted = CardCollectionFiltering.Ordering(cards).ToList();
		m_newCards = newCards;
        m_cardsCount = cardsCount;
        m_cardTypeDropDown.UpdateCounters(m_cardsCount, m_newCards);
        m_filteredCards = GetFilteredCards(m_allCardsSorted).ToList();
        // Cleared once filtered: in deck building the filtering itself switches the card type to
        // owned cards, and that filter change must not refresh the list before it has its counts.
        m_waitingForCardList = false;
        updateWaitInfoVisibility();

        m_cardList.SetNewCards(m_newCards);
        // In deck building the list gets owned minus deck copies; for example, 3 owned with 2 in
        // the deck shows 1. Ids missing from the owned counts get no entry. Collection mode passes
        // the counts unchanged.
        m_cardList.setCardCount(m_displayMode == CollectionDisplayMode.COLLECTION ? m_cardsCount : m_cardsCount.ToDictionary(c => c.Key, c => c.Value - m_deckWindow.Deck.GetCardOccurenceNumber(c.Key)));
		// The first fill of the list runs without transitions, unlike the refills done by
		// UpdateFilters.
		m_cardList.setCards(m_filteredCards,false,false);

        // The craft UI and zoom popup receive the unsorted input and the unreduced counts.
        m_craftUI.setCards(cards, cardsCount);
        m_cardZoomPopup.UpdateCardCount(cardsCount);
    }

    public void FilterDefaultGod()
    {
        m_godDropDown.SelectDefault();
    }

    public void FilterGod(God god)
    {
        m_godDropDown.SelectGod(god);
    }

    public void FilterCreature(bool enable)
    {
        m_creatureFilter.IsOn = enable;
    }

    public void FilterSpell(bool enable)
    {
        m_spellFilter.IsOn = enable;
    }

    /// <summary>
    /// Each call instantiates a new particle highlight from the cardcollectionui UI bundle and
    /// parents it to the god drop-down without keeping its world position. This class never
    /// destroys these highlights, so repeated calls stack them.
    /// </summary>
    public void HighlightGod()
    {
        ParticleSystem highlight = Instantiate(m_comboboxHighlight.LoadImmediate<ParticleSystem>(AssetBundleUtility.GetUIMenuPrefabBundleName("cardcollectionui")));
        highlight.transform.SetParent(m_godDropDown.transform, false);
    }

    public void HighlightSpells()
    {
        ParticleSystem highlight = Instantiate(m_buttonHighlight.LoadImmediate<ParticleSystem>(AssetBundleUtility.GetUIMenuPrefabBundleName("cardcollectionui")));
        highlight.transform.SetParent(m_spellFilter.transform, false);
    }

    public void HighlightCreatures()
    {
        ParticleSystem highlight = Instantiate(m_buttonHighlight.LoadImmediate<ParticleSystem>(AssetBundleUtility.GetUIMenuPrefabBundleName("cardcollectionui")));
        highlight.transform.SetParent(m_creatureFilter.transform, false);
    }

	public void HighlightManaCurveButton()
    {
        ParticleSystem highlight = Instantiate(m_buttonHighlight.LoadImmediate<ParticleSystem>(AssetBundleUtility.GetUIMenuPrefabBundleName("cardcollectionui")));
		highlight.transform.SetParent(m_deckWindow.ManaCurveButton.transform, false);
    }

    public void HighlightCard(TradingCardAsset card)
    {
        m_cardList.HighlightCard(card);
    }

    public void UnhighlightCard(TradingCardAsset card)
    {
        m_cardList.UnhighlightCard(card);
    }

    public RectTransform GetCardTransform(TradingCardAsset card)
    {
        return m_cardList.GetCardTransform(card);
    }

    public void GotoCard(TradingCardAsset card)
    {
        m_cardList.GotoCard(card);
    }

    /// <summary>
    /// Ignored while a drag is running. In deck building a right click zooms, a left click tries to
    /// add the card, and other buttons do nothing. In collection mode any button zooms.
    /// </summary>
    private void onCardClick(CardListSlot slot, PointerEventData evt)
    {
        if (m_cardDragAndDrop.IsDragging)
        {
            return;
        }

        CardView card = slot.CardView;
        if (m_displayMode == CollectionDisplayMode.DECKBUILDING)
        {
            if (evt.button == PointerEventData.InputButton.Right)
            {
                OpenCardZoom(card.TradingCard, m_cardsCount.GetIfExists(card.TradingCard.Id));
            }
            else if (evt.button == PointerEventData.InputButton.Left)
            {
                addCardToDeck(card.TradingCard);
            }
        }
        else
        {
            OpenCardZoom(card.TradingCard, m_cardsCount.GetIfExists(card.TradingCard.Id));
        }
    }

    /// <summary>
    /// Starts a drag only in deck building, when no drag is running and canAddCardToDeck passes;
    /// that check shows the refusal popup otherwise. Deck previews are turned off for the drag. The
    /// slot loses one copy at once and is restyled, and onCardEndDrag gives the copy back unless
    /// the card was dropped.
    /// </summary>
    private void onCardBeginDrag(CardListSlot slot, PointerEventData evt)
    {
        if (m_displayMode != CollectionDisplayMode.DECKBUILDING)
        {
            return;
        }

        if (m_cardDragAndDrop.IsDragging)
        {
            return;
        }

        CardView card = slot.CardView;

        if (!canAddCardToDeck(card.TradingCard))
        {
            return;
        }

        m_cardDragAndDrop
            .cardBeginDrag(evt, card.TradingCard, card.transform.position, slot.transform.localScale, false)
            .setDroppableZone(m_carDroppableZone);
        m_deckWindow.AllowCardPreview = false;

        slot.Count--;
        onCardStateUpdate(card, slot.Count);
    }

    private void onCardDrag(CardListSlot slot, PointerEventData evt)
    {
        if (m_displayMode != CollectionDisplayMode.DECKBUILDING)
        {
            return;
        }

        if (!m_cardDragAndDrop.IsDragging)
        {
            return;
        }
        m_cardDragAndDrop.cardDrag(evt, true);
    }

    /// <summary>
    /// Acts only on a drag that is running. A drop goes through addCardToDeck, which checks the
    /// deck rules and list counts again. A miss restores the copy taken at drag start and restyles
    /// the slot.
    /// </summary>
    private void onCardEndDrag(CardListSlot slot, PointerEventData evt)
    {

        if (m_displayMode != CollectionDisplayMode.DECKBUILDING)
        {
            return;
        }

        if (!m_cardDragAndDrop.IsDragging)
        {
            return;
        }

        m_cardDragAndDrop.cardEndDrag();
        m_deckWindow.AllowCardPreview = true;

        CardView card = slot.CardView;

        if (!m_cardDragAndDrop.IsDropped)
        {
            // Replace the card into the slot if it is correct
            slot.Count++;
            onCardStateUpdate(card, slot.Count);
        }
        else
        {
            // Get card into the deck
            addCardToDeck(card.TradingCard);
        }
    }

    /// <summary>
    /// Ignored while dragging or when the press lasted over 0.5 s, so a long press used to drag
    /// does not also count as a click. A right click zooms with 0 as the fallback count, and a left
    /// click removes one copy from the deck.
    /// </summary>
    private void onDeckCardClick(DeckCard deckCard, PointerEventData evt)
    {
        if (m_cardDragAndDrop.IsDragging || InputsManager.Instance.InputScreen0.PressedTimer > 0.5f)
        {
            return;
        }

        if (evt.button == PointerEventData.InputButton.Right)
        {
            OpenCardZoom(deckCard.TradingCardAsset, m_cardsCount.GetIfExists(deckCard.TradingCardAsset.Id, 0));
        }
        else if (evt.button == PointerEventData.InputButton.Left)
        {
            removeCardFromDeck(deckCard.TradingCardAsset);
        }
    }

    /// <summary>
    /// A deck drag starts without any rule check, at 1% scale, with the deck drop zone as target.
    /// The deck card shows one copy fewer until the drag ends.
    /// </summary>
    private void onDeckCardBeginDrag(DeckCard deckCard, PointerEventData evt)
    {
        if (m_cardDragAndDrop.IsDragging)
        {
            return;
        }

        m_cardDragAndDrop
            .cardBeginDrag(evt, deckCard.TradingCardAsset, deckCard.transform.position, 0.01f * Vector3.one, true)
            .setDroppableZone(m_carDeckDroppableZone);
        m_deckWindow.AllowCardPreview = false;

        deckCard.Count--;
    }

    /// <summary>
    /// insideSelf is inverted before it reaches the drag helper, whereas drags from the card list
    /// always pass true.
    /// </summary>
    private void onDeckCardDrag(DeckCard deckCard, PointerEventData evt, bool insideSelf)
    {
        if (!m_cardDragAndDrop.IsDragging)
        {
            return;
        }

        m_cardDragAndDrop.cardDrag(evt, !insideSelf);
    }

    /// <summary>
    /// A drop removes the copy from the deck and returns it to the list. A miss puts the copy back
    /// on the deck card.
    /// </summary>
    private void onDeckCardEndDrag(DeckCard deckCard, PointerEventData evt)
    {
        if (!m_cardDragAndDrop.IsDragging)
        {
            return;
        }

        m_cardDragAndDrop.cardEndDrag();
        m_deckWindow.AllowCardPreview = true;

        if (!m_cardDragAndDrop.IsDropped)
        {
            // Replace deck card because it is not a correct state
            deckCard.Count++;
        }
        else
        {
            // Remove card from deck
            removeCardFromDeck(deckCard.TradingCardAsset);
        }
    }

    private void onCardStateUpdate(CardView card, int count)
    {

        if (m_displayMode == CollectionDisplayMode.COLLECTION)
        {
            ApplyCraftMaterial(card, count);
            return;
        }

        // Uses the unreduced owned count. A card with no owned copies gets the same craft styling
        // as in collection mode. An owned card has its effect materials cleared and is tinted
        // unless the deck rules accept it (Valid or DeckFull) and the slot still has at least one
        // copy.
        int currentCount = m_cardsCount.GetIfExists(card.TradingCard.Id);
        if (currentCount <= 0)
        {
            ApplyCraftMaterial(card, count);
            return;
        }

        DeckValidator.CardValidity validity = DeckValidator.CanAddCard(card.TradingCard.Data.Id, m_deckWindow.Deck);
        bool isValidCard = (validity == DeckValidator.CardValidity.Valid
                            || validity == DeckValidator.CardValidity.DeckFull)
                           && count > 0;

        card.ApplyEffectMaterial(null, null);
        card.SetColor(isValidCard ? Color.white : m_unselectableCardColor);
    }

    /// <summary>
    /// Craft styling applies only when count is zero. Craftable cards get both craftable materials;
    /// the listed refusal reasons get the uncraftable material and no text material; any other
    /// availability gets none. Any other count clears both materials, and the tint is always reset
    /// to white.
    /// </summary>
    private void ApplyCraftMaterial(CardView card, int count)
    {
        Material craftMaterial = null;
        Material craftTextMaterial = null;
        if (count == 0)
        {
            switch (card.CardInstance.TradingCard.CanBeCrafted())
            {
                case CraftAvailability.Ok:
                    craftMaterial = m_craftableMaterial;
                    craftTextMaterial = m_craftableTextMaterial;
                    break;
                    
                    
                case CraftAvailability.NotEnoughResources:
                case CraftAvailability.OnlyAvailableThroughEvolutiveCards:
                case CraftAvailability.OnlyAvailableThroughOfferingPageCompletion:
                case CraftAvailability.IsPresetCard:
                case CraftAvailability.CantCraftCommunityCards:
                case CraftAvailability.CantCraftTournamentCards:
                case CraftAvailability.CantCraftTreasureCards:
                case CraftAvailability.CantCraftPromotionalCards:
                case CraftAvailability.CantCraftDungeonCards:
                    craftMaterial = m_uncraftableMaterial;
                    break;
                    
                default:
                    craftMaterial = null;
                    break;
            }
        }

        card.ApplyEffectMaterial(craftMaterial, craftTextMaterial);
        card.SetColor(Color.white);
    }

    private void updateWaitInfoVisibility()
    {
        m_waitInfo.SetActive(m_waitingForCardList || m_waitingForDeckSaved);
    }

    /// <summary>
    /// Skips text equal to the current search so committing the same text again does not re-filter.
    /// The new text filter is built with the owned counts present at that moment.
    /// </summary>
    private void SetNameFilter(String value, bool withTransitions)
    {
        if (m_textFilter != null && m_textFilter.SearchText == value)
        {
            return;
        }

        m_textFilter = new TextCardFilter(value, m_cardsCount);

        UpdateFilters(withTransitions);
    }

    /// <summary>
    /// Does nothing until the first SetCards. The current page is marked seen before re-filtering
    /// because its contents are about to be replaced.
    /// </summary>
    protected void UpdateFilters(bool withTransitions = true)
    {
        if (m_waitingForCardList)
        {
            return;
        }

        MarkDisplayedCardAsSeen();
        m_filteredCards = GetFilteredCards(m_allCardsSorted).ToList();
        m_cardList.setCards(m_filteredCards, true, withTransitions);
    }

    /// <summary>
    /// Returns a lazy query, so the widget predicates are read when the caller enumerates it; both
    /// callers call ToList right away. If the card type drop-down is hidden, as in deck building,
    /// it is first forced to MY_CARDS. The mobile UI leaves out the extension filter. The text
    /// filter runs last, and only when one exists and is not empty.
    /// </summary>
    protected IEnumerable<TradingCardAsset> GetFilteredCards(IEnumerable<TradingCardAsset> cards)
    {
        if (!m_cardTypeDropDown.gameObject.activeSelf)
        {
            m_cardTypeDropDown.SelectFilter(CardFilterType.MY_CARDS);
        }

        if (PlayerPreferences.UseMobileUI)
        {
            cards = cards.Where(c => 
                    m_godDropDown.Predicate(c)
                    && m_costFilter.Predicate(c)
                    && m_creatureFilter.Predicate(c)
                    && m_spellFilter.Predicate(c)
                    && m_cardTypeDropDown.Predicate(c)
                    && m_rarityDropDown.Predicate(c)
				);
        }
        else
        {
            cards = cards.Where(c =>
                    m_godDropDown.Predicate(c)
                    && m_extensionDropDown.Predicate(c)
                    && m_costFilter.Predicate(c)
                    && m_creatureFilter.Predicate(c)
                    && m_spellFilter.Predicate(c)
                    && m_cardTypeDropDown.Predicate(c)
                    && m_rarityDropDown.Predicate(c)
            );
        }

        if (m_textFilter != null && !m_textFilter.IsEmpty)
        {
            cards = cards.Where(c => m_textFilter.Predicate(c));
        }

        return cards;
    }

    public CollectionCardZoomPopupUI CardZoomPopup
    {
        get { return m_cardZoomPopup; }
        set { m_cardZoomPopup = value; }
    }

    public CraftUI CraftUI
    {
        get { return m_craftUI; }
        set { m_craftUI = value; }
    }

    public void UpdateFragments()
    {
        m_cardZoomPopup.UpdateFragments();
    }

    public void UpdateKamas()
    {
        m_cardZoomPopup.UpdateKamas();
    }

    /// <summary>
    /// Counters always refresh, but the list is re-filtered, without transitions, only while the
    /// modified-cards filter is selected.
    /// </summary>
    public void UpdateVersions()
    {
        m_cardZoomPopup.UpdateVersions();
        m_cardTypeDropDown.UpdateCounters(m_cardsCount, m_newCards);
        if (m_cardTypeDropDown.FilterType == CardFilterType.MODIFIED_CARDS)
        {
            UpdateFilters(false);
        }
    }

	protected abstract void SetLayoutMode(CollectionDisplayMode mode);

    /// <summary>
    /// Rule checks run first and may show a refusal popup. The list must then hold an entry for the
    /// card with a positive count; otherwise the error is logged, false is returned and nothing
    /// changes. On success the deck gains one copy, the list loses one, and OnCardAddedToDeck
    /// fires.
    /// </summary>
    private bool addCardToDeck(TradingCardAsset tradingCardAsset)
    {
        if (!canAddCardToDeck(tradingCardAsset))
        {
            return false;
        }

        if (!m_cardList.CardCount.ContainsKey(tradingCardAsset.Id))
        {
            Debug.LogError("[CardList] cannot remove card from cardList: card is not in list " + tradingCardAsset.Id);
            return false;
        }

        if (m_cardList.CardCount[tradingCardAsset.Id] <= 0)
        {
            Debug.LogError("[CardList] cannot remove card from cardList: card count is 0 " + tradingCardAsset.Id);
            return false;
        }

        m_deckWindow.addCard(tradingCardAsset.Id);
        m_cardList.removeCard(tradingCardAsset.Id);

        OnCardAddedToDeck.SafeInvoke(tradingCardAsset);
        return true;
    }

    /// <summary>
    /// Needs a list entry for the card and at least one copy of it in the deck. A failed check logs
    /// an error and returns false with nothing changed. No deck rule is checked before the deck
    /// loses one copy and the list gains one.
    /// </summary>
    private bool removeCardFromDeck(TradingCardAsset tradingCardAsset)
    {
        if (!m_cardList.CardCount.ContainsKey(tradingCardAsset.Id))
        {
            Debug.LogError("[CardList] cannot add card to cardList : card is not in list " + tradingCardAsset.Id);
            return false;
        }

        if (!m_deckWindow.Deck.CardCount.ContainsKey(tradingCardAsset.Id))
        {
            Debug.LogError("[Deck] cannot remove card from deck : card is not in list " + tradingCardAsset.Id);
            return false;
        }

        if (m_deckWindow.Deck.CardCount[tradingCardAsset.Id] <= 0)
        {
            Debug.LogError("[Deck] cannot remove card from deck : card count is zero " + tradingCardAsset.Id);
            return false;
        }

        m_deckWindow.removeCard(tradingCardAsset.Id);
        m_cardList.addCard(tradingCardAsset.Id);

        OnCardRemovedFromDeck.SafeInvoke(tradingCardAsset);
        return true;
    }

    /// <summary>
    /// The first check asks the card list whether a copy is left, and shows the not-enough-copies
    /// popup if not. After that, only Valid or DeckFull from DeckValidator let the add through.
    /// Other results show a matching popup, some filled with a limit from the deck configuration,
    /// and return false.
    /// </summary>
    private bool canAddCardToDeck(TradingCardAsset tradingCardAsset)
    {
        if (!m_cardList.hasCard(tradingCardAsset.Id))
        {
            PopupInfoUI.DisplayError(GameSingleton.GetText(i18n.i18nTextKey.DECK_ERROR_NOT_ENOUGH_CARD_COPY), 1f);
            return false;
        }

        DeckValidator.CardValidity validity = DeckValidator.CanAddCard(tradingCardAsset.Data.Id, m_deckWindow.Deck);

        if (validity == DeckValidator.CardValidity.Valid || validity == DeckValidator.CardValidity.DeckFull)
        {
            return true;
        }
        else if (validity == DeckValidator.CardValidity.CardUnknown)
        {
            PopupInfoUI.DisplayError(GameSingleton.GetText(i18n.i18nTextKey.DECK_ERROR_UNKNOWNED_CARD), 1f);
        }
        else if (validity == DeckValidator.CardValidity.DeckFull)
        {
            PopupInfoUI.DisplayError(GameSingleton.GetText(i18n.i18nTextKey.DECK_ERROR_DECK_FULL), 1f);
        }
        else if (validity == DeckValidator.CardValidity.InvalidGod)
        {
            PopupInfoUI.DisplayError(GameSingleton.GetText(i18n.i18nTextKey.DECK_ERROR_INVALID_GOD), 1f);
        }
        else if (validity == DeckValidator.CardValidity.MaxEvolutiveCardCountReached)
        {
            int evolutiveCardMaxValue = OmgMain.DeckConfiguration.MaxEvolutiveCardsPerDeck;
            PopupInfoUI.DisplayError(
                GameSingleton.GetText(i18n.i18nTextKey.DECK_ERROR_MAX_EVOLUTIVE_CARDS_REACHED,
                    evolutiveCardMaxValue), 1f);
        }
        else if (validity == DeckValidator.CardValidity.MaxSpecificEvolutiveCardCountReached)
        {
            int evolutiveCardMaxValue = OmgMain.DeckConfiguration.MaxEvolutiveCardVersionsPerDeck;
            PopupInfoUI.DisplayError(
                GameSingleton.GetText(i18n.i18nTextKey.DECK_ERROR_MAX_SPECIFIC_EVOLUTIVE_CARDS_REACHED,
                    evolutiveCardMaxValue), 1f);
        }
        else if (validity == DeckValidator.CardValidity.MaxTradingCardCountReached)
        {
            // The per-deck limit depends on rarity. A rarity outside these five cases shows no
            // popup but still returns false.
            int maxCardInDeckVal = OmgMain.DeckConfiguration.GetMaxPerDeck(tradingCardAsset.CardData.Rarity);
            switch (tradingCardAsset.CardData.Rarity)
            {
                case CardRarity.Common:
                    PopupInfoUI.DisplayError(
                       GameSingleton.GetText(i18n.i18nTextKey.DECK_ERROR_MAX_CARDS_COMMON_REACHED,
                            maxCardInDeckVal), 1f);
                    break;

                case CardRarity.Silver:
                    PopupInfoUI.DisplayError(
                        GameSingleton.GetText(i18n.i18nTextKey.DECK_ERROR_MAX_CARDS_SILVER_REACHED,
                            maxCardInDeckVal), 1f);
                    break;

                case CardRarity.Gold:
                    PopupInfoUI.DisplayError(
                        GameSingleton.GetText(i18n.i18nTextKey.DECK_ERROR_MAX_CARDS_GOLD_REACHED,
                            maxCardInDeckVal), 1f);
                    break;

                case CardRarity.Krosmic:
                    PopupInfoUI.DisplayError(
                        GameSingleton.GetText(i18n.i18nTextKey.DECK_ERROR_MAX_CARDS_KROSMIC_REACHED,
                            maxCardInDeckVal), 1f);
                    break;

                case CardRarity.Infinite:
                    PopupInfoUI.DisplayError(
                        GameSingleton.GetText(i18n.i18nTextKey.DECK_ERROR_MAX_CARDS_INFINITE_REACHED,
                            maxCardInDeckVal), 1f);
                    break;
            }
        }
        return false;
    }
}
