/*
 * Shows a paged grid of trading cards and keeps the owned count and new flag of each visible card
 * up to date. UpdateGrid sizes the GridLayoutGroup cells from the rect and the row constraint,
 * sets the cards per page, and creates one dummy transform per cell. setPages fills those dummies
 * with pooled card slots, or with empty slots past the end of the list, and fades the old and new
 * pages through LeanTween. m_currentPage and m_previousPage are swapped on every page change, and
 * m_isInPageTransition blocks arrow clicks until onPageTransitionComplete releases the old page.
 * setPages reads m_cards, m_cardCount and m_newCards without null checks, so setCardCount and
 * SetNewCards are expected to run before or with setCards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Core.Extensions;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class CardList : MonoBehaviour
{
    /// <summary>
    /// Raised from each card slot's OnUp handler, with the slot that was released.
    /// </summary>
    public event Action<CardListSlot, PointerEventData>             OnCardClick;

    /// <summary>
    /// Arguments are the clamped page index, the total page count and the ids of the cards on the
    /// new page; empty slots add no id.
    /// </summary>
    public event Action<int, int, IEnumerable<TradingCardId>>       OnPageChanged;

    public event Action<CardListSlot, PointerEventData>             OnCardBeginDrag;

    public event Action<CardListSlot, PointerEventData>             OnCardDrag;

    /// <summary>
    /// Raised from the slot's OnEndDragging handler.
    /// </summary>
    public event Action<CardListSlot, PointerEventData>             OnCardEngDrag;

    public event Action<CardListSlot, PointerEventData>             OnCardEnter;

    public event Action<CardListSlot, PointerEventData>             OnCardExit;

    /// <summary>
    /// Raised when a card slot reports a hold down, with that slot.
    /// </summary>
    public event Action<CardListSlot>                               OnCardHoldDown;

    [SerializeField]
    protected GridLayoutGroup                                       m_gridLayout = null;
    [SerializeField]
    protected RectTransform                                         m_maskRect = null;
    [SerializeField]
    protected HorizontalOrVerticalSeparatorLayout                   m_horizontalSeparator = null;
    [SerializeField]
    protected HorizontalOrVerticalSeparatorLayout                   m_verticalSeparator = null;
    [SerializeField]
    protected GridSeparatorLayout                                   m_gridSeparator = null;
    /// <summary>
    /// The y value is the vertical gap in the normal layout; the x value is used only when fewer
    /// than three columns fit.
    /// </summary>
    [SerializeField]
    protected Vector2                                               m_cardSpacing = new Vector2();

    [SerializeField, Header("Card Anim")]
    protected LeanTweenType                                         m_cardTweenEaseIn = LeanTweenType.easeOutBack;
    [SerializeField]
    protected LeanTweenType                                         m_cardTweenEaseOut = LeanTweenType.easeInBack;
    [SerializeField]
    protected float                                                 m_cardTweenTranslationDuration = 0.2f;
    /// <summary>
    /// Fade length of one slot; the slots of a page share it but start at staggered times.
    /// </summary>
    [SerializeField]
    protected float                                                 m_cardTweenAlphaDuration = 0.2f;
    /// <summary>
    /// Slot i of a page starts its fade i times this value later, so with 10 slots and 0.02 the
    /// last slot starts 0.18 s after the first.
    /// </summary>
    [SerializeField]
    protected float                                                 m_cardTweenStepDelay = 0.02f;
    /// <summary>
    /// Delay before the new page fades in while the old page fades out; with no old page it starts
    /// at once.
    /// </summary>
    [SerializeField]
    protected float                                                 m_pageSwitchDelay = 0.3f;

    [SerializeField, Header("Prefab")]
    protected CardListCardSlot                                      m_cardSlotPrefab = null;
    [SerializeField]
    protected CardListEmptySlot                                     m_emptySlotPrefab = null;
    [SerializeField, Header("Buttons Arrow")]
    protected Button                                                m_arrowLeftButton = null;
    [SerializeField]
    protected Button                                                m_arrowRightButton = null;
    /// <summary>
    /// Invoked on each page change that uses visual transitions.
    /// </summary>
    [HideInInspector]
    public UnityEvent PageSoundArrow = null;
    /// <summary>
    /// Called with a card view and its owned count whenever a slot is set up or counts are
    /// refreshed.
    /// </summary>
    public Action<CardView, int>                                    OnCardViewStateUpdate = null;

    /// <summary>
    /// Kept by reference from setCards; the card at index k is shown on page k / m_cardPerPage.
    /// </summary>
    protected List<TradingCardAsset>                                m_cards = null;
    /// <summary>
    /// Owned count per card id; a missing id counts as zero.
    /// </summary>
    protected IDictionary<TradingCardId, int>                       m_cardCount = null;
    protected HashSet<TradingCardId>                                m_newCards = null;

    private CardViewPool                                            m_cardViewPool = null;

    private ComponentPool<CardListSlot>                             m_cardSlotPool = null;
    private ComponentPool<CardListSlot>                             m_emptySlotPool = null;
    /// <summary>
    /// One transform per grid cell, rebuilt by UpdateGrid; slots are parented to these so the
    /// GridLayoutGroup places the dummies and never the pooled slots.
    /// </summary>
    private Transform[]                                             m_cardDummy = null;

    /// <summary>
    /// The two lists trade places in setPages so the outgoing page stays alive while it fades out.
    /// </summary>
    private List<CardListSlot>                                      m_currentPage = new List<CardListSlot>();
    private List<CardListSlot>                                      m_previousPage = new List<CardListSlot>();

    private int                                                     m_cardPerPage = 0;
    private int                                                     m_currentPageIndex = 0;
    /// <summary>
    /// Set by OnRectTransformDimensionsChange and cleared at the end of UpdateGrid; it starts true
    /// so the first layout happens.
    /// </summary>
    private bool                                                    m_needGridUpdate = true;
    private bool                                                    m_isInPageTransition = false;
    /// <summary>
    /// Index in m_cards of the first card on the page before a row change, or -1 when none is
    /// remembered. Example: 2 rows of 5 on page 3 remembers 30; switching to 3 rows (15 per page)
    /// shows page 30 / 15 = 2, and switching back uses 30 again to return to page 3.
    /// </summary>
    private int                                                     m_lastFirstCardIndexOnPageBeforeSwitch = -1;

    /// <summary>
    /// Scale that fits the prefab into a cell, e.g. a 150 high cell and a 300 high original card
    /// give 0.5.
    /// </summary>
    private float CardScale { get { return m_gridLayout.cellSize.y / m_cardSlotPrefab.OriginalCardSize.y; } }
    public IDictionary<TradingCardId, int> CardCount { get { return m_cardCount; } }
    public HashSet<TradingCardId> NewCards { get { return m_newCards; } }
    /// <summary>
    /// Meaningful as a row count once InitNbLines has set FixedRowCount.
    /// </summary>
    public int NbLines { get { return m_gridLayout.constraintCount; } }


    private void Awake()
    {
        // The pools must exist before setPages or ReleaseAllSlot run, which Unity guarantees by
        // calling Awake before Update.
        m_cardViewPool = new CardViewPool("cardListPool_cardView");
        m_cardSlotPool = new ComponentPool<CardListSlot>("cardListPool_cardListSlot", m_cardSlotPrefab);
        m_emptySlotPool = new ComponentPool<CardListSlot>("cardListPool_emptyCardListSlot", m_emptySlotPrefab);
    }

    /// <summary>
    /// Fields are nulled so the null checks in updateCardCount and updateNewCards return early
    /// after destruction.
    /// </summary>
    private void OnDestroy()
    {
        if (m_cardViewPool != null)
        {
            m_cardViewPool.destroy();
            m_cardViewPool = null;
        }

        if (m_cardSlotPool != null)
        {
            m_cardSlotPool.destroy();
            m_cardSlotPool = null;
        }

        if (m_emptySlotPool != null)
        {
            m_emptySlotPool.destroy();
            m_emptySlotPool = null;
        }
    }

    private void Start()
    {
        // Arrows pass cancelTransition false, so clicks during a fade are ignored. setPages clamps
        // only the upper bound, so the left button relies on updateArrows disabling it on page 0.
        m_arrowRightButton.onClick.AddListener(() => { m_lastFirstCardIndexOnPageBeforeSwitch = -1; setPages(m_currentPageIndex + 1, false); });
        m_arrowLeftButton.onClick.AddListener(() => { m_lastFirstCardIndexOnPageBeforeSwitch = -1; setPages(m_currentPageIndex - 1, false); });
    }

    private void Update()
    {
        // Layout is deferred until the list is active and has cards, then the current page is
        // redrawn without fades.
        if (m_needGridUpdate && m_cards != null && isActiveAndEnabled)
        {
            UpdateGrid();
            setPages(m_currentPageIndex, true, false);
        }
    }

    /// <summary>
    /// Any running page transition is cut short, since setPages is called with cancelTransition
    /// true.
    /// </summary>
    public void setCards(List<TradingCardAsset> cards, bool resetPageIndex = false, bool withTransitions = true)
    {
        m_cards = cards;
        m_lastFirstCardIndexOnPageBeforeSwitch = -1;

        if (resetPageIndex)
        {
            m_currentPageIndex = 0;
        }
        
        setPages(m_currentPageIndex, true, withTransitions);
    }

    /// <summary>
    /// Sets the rows without flagging or rebuilding the grid; SwitchNbLines does both once a layout
    /// exists.
    /// </summary>
    public void InitNbLines(int nbLines)
    {
        m_gridLayout.constraint = GridLayoutGroup.Constraint.FixedRowCount;
        m_gridLayout.constraintCount = nbLines;
    }

    public void SwitchNbLines(int nbLines)
    {
        m_gridLayout.constraintCount = nbLines;

        // Only the first of consecutive switches records the anchor card, so repeated switches
        // keep returning to the same card rather than drifting.
        if (-1 == m_lastFirstCardIndexOnPageBeforeSwitch)
        {
            m_lastFirstCardIndexOnPageBeforeSwitch = GetFirstCardIndexOnPage();
        }

        UpdateGrid();
        m_currentPageIndex = GetPageByCardIndex(m_lastFirstCardIndexOnPageBeforeSwitch);
        setPages(m_currentPageIndex, true, false);
    }

    /// <summary>
    /// Unity calls this when the rect size changes; the rebuild waits for the next Update or
    /// setPages.
    /// </summary>
    private void OnRectTransformDimensionsChange()
    {
        m_needGridUpdate = true;
    }

    /// <summary>
    /// Cancels the tweens on both pages, returns every slot and card view to its pool, destroys the
    /// old cell dummies, and then recomputes cell size, spacing and cards per page.
    /// </summary>
    private void UpdateGrid()
    {
        foreach (CardListSlot slot in m_previousPage.Concat(m_currentPage))
        {
            LeanTween.cancel(slot.gameObject, false);
        }
        m_isInPageTransition = false;

        m_previousPage.Clear();
        m_currentPage.Clear();

        ReleaseAllSlot();

        foreach (Transform child in m_gridLayout.transform)
        {
            Destroy(child.gameObject);
        }

        RectTransform rectTransform = m_gridLayout.transform as RectTransform;

        float height = rectTransform.rect.height;
        float width = rectTransform.rect.width;

        float verticalPadding = m_gridLayout.padding.bottom + m_gridLayout.padding.top;
        float spaceY = m_cardSpacing.y;

        int lines = m_gridLayout.constraintCount;
        if (lines <= 0)
        {
            lines = 1;
        }

        // Example: height 600, padding 20, spaceY 10 and 2 lines give (600 - 20 - 10) / 2 = 285; a
        // ratio of 0.7 then gives a width of 199.5, and a 1000 wide rect fits 5 columns.
        float cellHeight = Mathf.Max(0, (height - verticalPadding - (spaceY * (lines - 1))) / lines);
        float cellWidth = cellHeight * m_cardSlotPrefab.OriginalCardRatio;

        int columns = Mathf.FloorToInt(width / cellWidth);
        if (columns < 0)
        {
            columns = 1;
        }

        // The spare width is split over columns + 1 gaps, so the gaps include both outer edges;
        // with one column there is no gap.
        float spaceX = columns > 1 ? ((width - (columns * cellWidth)) / (columns + 1)) : 0;

        // When fewer than three columns fit, three columns are forced and the size is taken from
        // the width. Example: width 600, top and bottom padding 20, spacing.x 10 give (600 - 20 -
        // 20) / 3 ≈ 186.7 wide; the spare height is then split over lines + 1 vertical gaps.
        if (columns < 3)
        {
            columns = 3;

            float horizontalPadding = m_gridLayout.padding.top + m_gridLayout.padding.bottom;
            float spaceXFromLayout = m_cardSpacing.x;

            cellWidth = Mathf.Max(0, (width - (horizontalPadding) - (spaceXFromLayout * (columns - 1))) / columns);
            cellHeight = cellWidth / m_cardSlotPrefab.OriginalCardRatio;
            spaceX = m_cardSpacing.x;
            spaceY = (height - (lines * cellHeight)) / (lines + 1);
        }

        m_gridLayout.cellSize = new Vector2(cellWidth, cellHeight);
        m_gridLayout.spacing = new Vector2(spaceX, spaceY);

        // Separators get the pitch of one cell plus its gap, not the bare gap.
        UpdateSeparators(lines, columns, (cellWidth + spaceX), (cellHeight + spaceY));

        // Never below 1, which keeps the divisions in setPages, GetPageByCardIndex and
        // updateArrows defined.
        m_cardPerPage = Math.Max(1, (columns * lines));
        m_cardDummy = new Transform[m_cardPerPage];

        for (int cardIndex = 0; cardIndex < m_cardPerPage; cardIndex++)
        {
            RectTransform dummyRectTransform = new GameObject("CardDummy").AddComponent<RectTransform>();
            dummyRectTransform.SetParent(m_gridLayout.transform, false);

            m_cardDummy[cardIndex] = dummyRectTransform;
        }

        m_needGridUpdate = false;
    }

    /// <summary>
    /// Draws lines - 1 horizontal and columns - 1 vertical separators, plus (lines - 1) * (columns
    /// - 1) grid separators, each hidden when its count would be zero.
    /// </summary>
    private void UpdateSeparators(int lines, int columns, float spaceX, float spaceY)
    {
        if (lines > 1)
        {
            m_horizontalSeparator.gameObject.SetActive(true);
            m_horizontalSeparator.setNbElement(lines - 1);
            m_horizontalSeparator.setSpace(spaceY);
        }
        else
        {
            m_horizontalSeparator.gameObject.SetActive(false);
        }

        if (columns > 1)
        {
            m_verticalSeparator.gameObject.SetActive(true);
            m_verticalSeparator.setNbElement(columns - 1);
            m_verticalSeparator.setSpace(spaceX);
        }
        else
        {
            m_verticalSeparator.gameObject.SetActive(false);
        }

        if (lines > 1 && columns > 1)
        {
            m_gridSeparator.gameObject.SetActive(true);
            m_gridSeparator.setNbElement(Mathf.FloorToInt((lines - 1) * (columns - 1)));
            m_gridSeparator.setSpace(new Vector2(spaceX, spaceY));
            m_gridSeparator.setsetConstraint(lines - 1);
        }
        else
        {
            m_gridSeparator.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Returns the parent of the card view, which setupCard sets to the slot's CardDummy; null when
    /// the card is not on the current page.
    /// </summary>
    public RectTransform GetCardTransform(TradingCardAsset card)
    {
        CardView cv = GetCardOnCurrentPage(card);
        Transform t = cv == null ? null : cv.transform.parent;
        return t == null ? null : t.GetComponent<RectTransform>();
    }

    public void HighlightCard(TradingCardAsset card)
    {
        CardView cv = GetCardOnCurrentPage(card);
        if (cv)
        {
            cv.TweenHighlightAlpha(1, 0.2f);
        }
    }

    public void UnhighlightCard(TradingCardAsset card)
    {
        CardView cv = GetCardOnCurrentPage(card);
        if (cv)
        {
            cv.TweenHighlightAlpha(0, 0.2f);
        }
    }

    /// <summary>
    /// Linear search of the current page only; empty slots are skipped and cards are compared with
    /// ==.
    /// </summary>
    private CardView GetCardOnCurrentPage(TradingCardAsset card)
    {
        int n = m_currentPage.Count;

        for (var i = 0; i < n; i++)
        {
            if (m_currentPage[i].Type == CardListSlot.SlotType.Card && m_currentPage[i].CardView.CardInstance.TradingCard == card)
            {
                return m_currentPage[i].CardView;
            }
        }

        return null;
    }

    /// <summary>
    /// Jumps without fades into a transition; a card missing from the list gives index -1 and so
    /// page 0.
    /// </summary>
    public void GotoCard(TradingCardAsset card)
    {
        m_currentPageIndex = GetPageByCardAsset(card);
        setPages(m_currentPageIndex, true);
    }

    private int GetPageByCardAsset(TradingCardAsset card)
    {
        if (m_cards == null || m_cards.Count == 0)
        {
            return 0;
        }

        int cardIndex = m_cards.IndexOf(card);

        return GetPageByCardIndex(cardIndex);
    }

    /// <summary>
    /// Index zero or below, or no layout yet, maps to page 0; otherwise e.g. index 23 with 10 per
    /// page gives page 2.
    /// </summary>
    private int GetPageByCardIndex(int cardIndex)
    {
        if (0 >= cardIndex || 0 >= m_cardPerPage)
        {
            return 0;
        }

        return cardIndex / m_cardPerPage;
    }

    /// <summary>
    /// Returns 0 when the page is empty or starts with an empty slot.
    /// </summary>
    private int GetFirstCardIndexOnPage()
    {
        if (null == m_currentPage)
        {
            return 0;
        }

        if (0 == m_currentPage.Count)
        {
            return 0;
        }

        if (CardListSlot.SlotType.Card != m_currentPage[0].Type)
        {
            return 0;
        }

        return m_cards.IndexOf(m_currentPage[0].CardView.TradingCard);
    }

    /// <summary>
    /// Stores the set by reference and refreshes the flags on the slots in use.
    /// </summary>
    public void SetNewCards(HashSet<TradingCardId> newCards)
    {
        m_newCards = newCards;
        updateNewCards();
    }
    
    public void setCardCount(IDictionary<TradingCardId, int> cardCount)
    {
        m_cardCount = cardCount;
        updateCardCount();
    }

    public bool hasCard(TradingCardId cardId)
    {
        if (m_cardCount == null)
        {
            return false;
        }

        return m_cardCount.GetIfExists(cardId, 0) > 0;
    }
    
    /// <summary>
    /// Adds an entry at 1 when the id is new.
    /// </summary>
    public void addCard(TradingCardId cardId)
    {
        m_cardCount[cardId] = m_cardCount.GetIfExists(cardId, 0) + 1;
        updateCardCount();
    }

    public void removeCard(TradingCardId cardId)
    {
        // Reads the existing entry, so the id is expected to be present; the count is not clamped
        // at zero.
        m_cardCount[cardId]--;
        updateCardCount();
    }

    /// <summary>
    /// Walks every busy card slot, which during a fade includes the outgoing page too; an id with
    /// no entry is shown as 0.
    /// </summary>
    public void updateCardCount()
    {
        if (m_cardSlotPool == null)
        {
            return;
        }

        foreach(CardListSlot listSlot in m_cardSlotPool.BusyList)
        {
            TradingCardId cardId = listSlot.CardView.TradingCard.Id;

            if (m_cardCount.ContainsKey(cardId))
            {
                int cardCount = m_cardCount[cardId];
                listSlot.Count = cardCount;
                updateCardState(listSlot.CardView, cardCount);
            }
            else
            {
                listSlot.Count = 0;
                updateCardState(listSlot.CardView, 0);
            }
        }
    }

    public void updateNewCards()
    {
        if (m_cardSlotPool == null)
        {
            return;
        }

        foreach (CardListSlot listSlot in m_cardSlotPool.BusyList)
        {
            TradingCardId cardId = listSlot.CardView.TradingCard.Id;
            listSlot.New = m_newCards.Contains(cardId);
        }
    }

    /// <summary>
    /// Rebuilds the page at pageIndex. A pending rebuild runs first because it changes
    /// m_cardPerPage and the dummies.
    /// </summary>
    private void setPages(int pageIndex, bool cancelTransition = false, bool useVisualTransitions = true)
    {
        if (m_needGridUpdate)
        {
            UpdateGrid();
        }

        // During a fade, a cancelling call completes it at once, releasing the old page; any other
        // call is dropped.
        if (m_isInPageTransition)
        {
            if (cancelTransition)
            {
                onPageTransitionComplete();
            }
            else
            {
                return;
            }
        }

        // The reused list held the page before last, whose slots onPageTransitionComplete has
        // already released, so clearing it is enough.
        var tmp = m_previousPage;
        m_previousPage = m_currentPage;
        m_currentPage = tmp;
        m_currentPage.Clear();
        m_currentPage.Capacity = m_cardPerPage;

        // Example: 23 cards at 10 per page give 3 pages; no cards give 0 pages and a page of empty
        // slots at index 0.
        int totalPageNumber = Mathf.CeilToInt((float)m_cards.Count / m_cardPerPage);

        pageIndex = Mathf.Min(pageIndex, Mathf.Max(0, totalPageNumber - 1));

        for (var i = 0; i < m_cardPerPage; i++)
        {
            // Example: slot 4 of page 2 at 10 per page shows card index 24.
            var cardIndex = i + (pageIndex * m_cardPerPage);

            CardListSlot cardView;

            if (cardIndex < m_cards.Count)
            {
                var asset = m_cards[cardIndex];

                int count = m_cardCount.GetIfExists(asset.Id, 0);
                // Marked as modified only if the version manager calls it recyclable and at least
                // one copy is owned.
                bool modified = OmgMain.PlayerProfile.VersionManager.IsRecyclable(asset) && count > 0;

                cardView = setupCard(asset, count, m_newCards.Contains(asset.Id), modified, m_cardDummy[i]);
            }
            else
            {
                cardView = setupEmptyCard(m_cardDummy[i]);
            }

            m_currentPage.Add(cardView);
        }

        if (useVisualTransitions)
        {
            m_isInPageTransition = true;

            if (m_previousPage.Count > 0)
            {
                // Moving forward (new index at or above the old one) fades the slots in list
                // order, going back fades them in reverse; the old page fades out at once while
                // the new one waits for m_pageSwitchDelay.
                var hideTween = hidePage(m_previousPage, pageIndex >= m_currentPageIndex, 0);
                var showTween = showPage(m_currentPage, pageIndex >= m_currentPageIndex, m_pageSwitchDelay);

                // The returned tween has the largest delay of its page, so its completion comes
                // after all fades of that page.
                if (showTween != null)
                {
                    showTween.setOnComplete(onPageTransitionComplete);
                }
                else if (hideTween != null)
                {
                    hideTween.setOnComplete(onPageTransitionComplete);
                }
                else
                {
                    onPageTransitionComplete();
                }
            }
            else
            {
                var showTween = showPage(m_currentPage, pageIndex >= m_currentPageIndex, 0);
                if (showTween != null)
                {
                    showTween.setOnComplete(onPageTransitionComplete);
                }
                else
                {
                    onPageTransitionComplete();
                }
            }
        }
        else
        {
            onPageTransitionComplete();
        }

        // Updated only after the direction checks above, which compare against the previous index.
        m_currentPageIndex = pageIndex;
        updateArrows();

        List<TradingCardId> listCards = new List<TradingCardId>();

        for (int i = 0, n = m_currentPage.Count; i < n; ++i)
        {
            CardView cardview = m_currentPage[i].CardView;

            if (cardview != null)
            {
                listCards.Add(cardview.TradingCard.Id);
            }
        }

        // A page always holds at least one slot, so with transitions on the sound plays on every
        // change.
        if (m_previousPage.Count > 0 || m_currentPage.Count > 0)
        {
            if (useVisualTransitions)
            {
                PageSoundArrow.SafeInvoke();
            }
        }

        OnPageChanged.SafeInvoke(pageIndex, totalPageNumber, listCards);
    }

    /// <summary>
    /// Sets each slot to transparent before its fade so no slot flashes at full alpha during its
    /// delay; returns null for an empty list.
    /// </summary>
    private LTDescr showPage(List<CardListSlot> slotList, bool fromRight, float delay)
    {
        LTDescr cardTween = null;

        for (int i = 0; i < slotList.Count; i++)
        {
            var index = fromRight ? i : slotList.Count - 1 - i;
            var slot = slotList[index];

            LeanTween.cancel(slot.gameObject, false);

            slot.CanvasGroup.alpha = 0;

            cardTween = LeanTween.value(slot.gameObject,
                (alpha) => { slot.CanvasGroup.alpha = alpha; },
                0, 1, m_cardTweenAlphaDuration
            ).setDelay(delay + m_cardTweenStepDelay * i);
        }

        return cardTween;
    }

    /// <summary>
    /// Fades from the slot's current alpha, so a page caught mid fade does not jump.
    /// </summary>
    private LTDescr hidePage(List<CardListSlot> slotList, bool toLeft, float delay)
    {
        LTDescr cardTween = null;

        for (int i = 0; i < slotList.Count; i++)
        {
            var index = toLeft ? i : slotList.Count - 1 - i;
            var slot = slotList[index];

            LeanTween.cancel(slot.gameObject, false);

            cardTween = LeanTween.value(slot.gameObject,
                (alpha) => { slot.CanvasGroup.alpha = alpha; },
                slot.CanvasGroup.alpha, 0, m_cardTweenAlphaDuration
            ).setDelay(delay + m_cardTweenStepDelay * i);
        }

        return cardTween;
    }

    /// <summary>
    /// Forces the final state even when tweens were cut short: the current page is opaque with
    /// local x at 0, and each outgoing slot goes back to its pool. m_previousPage itself is cleared
    /// only at the next swap.
    /// </summary>
    private void onPageTransitionComplete()
    {
        for (int i = 0; i < m_currentPage.Count; i++)
        {
            var slot = m_currentPage[i];
            slot.CanvasGroup.alpha = 1f;
            slot.gameObject.transform.localPosition = m_currentPage[i].gameObject.transform.localPosition.WithX(0.0f);
        }

        for (int i = 0; i < m_previousPage.Count; i++)
        {
            ReleaseSlot(m_previousPage[i]);
        }

        m_isInPageTransition = false;
    }

    /// <summary>
    /// With no cards there are 0 pages, so both arrows are disabled.
    /// </summary>
    private void updateArrows()
    {
        int currentPageNumber = Mathf.CeilToInt((float)m_cards.Count / m_cardPerPage);
        m_arrowLeftButton.interactable = m_currentPageIndex > 0;
        m_arrowRightButton.interactable = m_currentPageIndex < currentPageNumber - 1;
    }

    /// <summary>
    /// Card views are detached from their slots before the pools are emptied so that no slot keeps
    /// a released view.
    /// </summary>
    private void ReleaseAllSlot()
    {
        for (int i = 0; i < m_cardSlotPool.BusyList.Count; i++)
        {
            var slot = m_cardSlotPool.BusyList[i];
            if (slot.CardView != null)
            {
                slot.DetachCardView();
            }
        }

        if (m_cardSlotPool != null)
        {
            m_cardSlotPool.releaseAllItem();
        }
        if (m_emptySlotPool != null)
        {
            m_emptySlotPool.releaseAllItem();
        }
        if (m_cardViewPool != null)
        {
            m_cardViewPool.releaseAllItem();
        }
    }

    /// <summary>
    /// A card slot gives back both its view and itself; an empty slot has only itself to return.
    /// </summary>
    private void ReleaseSlot(CardListSlot slot)
    {
        if (slot.Type == CardListSlot.SlotType.Card)
        {
            m_cardViewPool.releaseItem(slot.CardView);
            m_cardSlotPool.releaseItem(slot);
            slot.DetachCardView();
        }
        else
        {
            m_emptySlotPool.releaseItem(slot);
        }
    }

    /// <summary>
    /// Takes a card slot and a card view for the card type from their pools, nests the view in the
    /// slot, places the slot in the given cell dummy and applies count, new and modified flags.
    /// </summary>
    private CardListSlot setupCard(TradingCardAsset cardAsset, int count, bool newCard, bool modified, Transform parent)
    {
        bool isSlotNotInPool;
        CardListSlot slot = m_cardSlotPool.getFreeItem(out isSlotNotInPool);
        // A pooled slot should come back without a view; any stray one is returned first so it is
        // not shared between two slots.
        if (slot.CardView != null)
        {
            m_cardViewPool.releaseItem(slot.CardView);
            slot.DetachCardView();
            Debug.LogWarning("[CardList] need to release cardView before using a pooled card slot, this should not happend");
        }

        bool isCardNotInPool;
        CardView cardView = m_cardViewPool.getFreeItem(cardAsset.CardType, out isCardNotInPool);

        var cardViewTransform = cardView.GetComponent<RectTransform>();
        cardViewTransform.SetParent(slot.CardDummy, false);
        cardViewTransform.SetSiblingIndex(0);
        // Moves the view down by half its height, e.g. a height of 400 gives an anchored position
        // of (0, -200).
        cardViewTransform.anchoredPosition = Vector2.up * cardViewTransform.sizeDelta.y * -0.5f;

        cardView.SetCardInstance(new CardInstance(0, cardAsset), null, null);

        cardView.gameObject.SetActive(true);

        slot.transform.SetParent(parent, false);
        slot.transform.localPosition = Vector3.zero;
        slot.transform.localScale = Vector3.one * CardScale;

        slot.AttachCardView(cardView);

        slot.CanvasGroup.alpha = 1;
        slot.Count = count;
        slot.New = newCard;
        slot.Modified = modified;
        slot.gameObject.SetActive(true);
        updateCardState(cardView, count);

        // Forwarding handlers are attached only when isSlotNotInPool comes back false; each lambda
        // captures this slot, so the list's events report it.
        if (!isSlotNotInPool)
        {
            slot.OnUp += evt => { OnCardClick.SafeInvoke(slot, evt); };
            slot.OnBeginDragging += evt => { OnCardBeginDrag.SafeInvoke(slot, evt); };
            slot.OnDragging += evt => { OnCardDrag.SafeInvoke(slot, evt); };
            slot.OnEndDragging += evt => { OnCardEngDrag.SafeInvoke(slot, evt); };
            slot.OnMouseEnter += evt => { OnCardEnter.SafeInvoke(slot, evt); };
            slot.OnMouseExit += evt => { OnCardExit.SafeInvoke(slot, evt); };
            slot.OnHoldDown += () => { if (OnCardHoldDown != null) { OnCardHoldDown.Invoke(slot); } };
        }

        return slot;
    }

    /// <summary>
    /// Empty slots get the same placement, scale and full alpha as card slots but carry no view or
    /// events.
    /// </summary>
    private CardListSlot setupEmptyCard(Transform parent)
    {
        bool isSlotNotInPool;
        CardListSlot slot = m_emptySlotPool.getFreeItem(out isSlotNotInPool);

        slot.transform.SetParent(parent, false);
        slot.transform.localPosition = Vector2.zero;
        slot.transform.localScale = CardScale * Vector3.one;

        slot.CanvasGroup.alpha = 1;

        slot.gameObject.SetActive(true);
        return slot;
    }

    /// <summary>
    /// Single place where card state changes reach OnCardViewStateUpdate.
    /// </summary>
    private void updateCardState(CardView card, int count)
    {
        OnCardViewStateUpdate.SafeInvoke(card, count);
    }
}
