/*
 * Runs a draft pick screen. SetCards shows the offered cards in pooled container slots and adds
 * newly granted cards to a read-only deck window. The player then toggles cards until exactly
 * three are chosen, and validation passes the chosen ids to OnAddCardsToDeckRequested. Initialize
 * has to run first, because it activates either the mobile or the desktop deck window and exit
 * button. The validate listener and the Submit shortcut are attached only after the open animation
 * and are removed in Close. ChosenCardUpdated keeps m_chosenCards in step with each controller's
 * Selected and Interactable flags.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class DraftDeckBuildingUI : AnimatedMenu
{
    [Header("Draft Deck Building")]
    [SerializeField]
    protected GridLayoutGroup m_cardContainer;

    [SerializeField]
    protected GameObject m_cardTemplate;

    [SerializeField]
    protected Button m_validationButton;

    [SerializeField]
    protected Text m_validationButtonText;

    [SerializeField]
    protected GameObject m_waitServerBlocker;

    [SerializeField]
    protected Button m_exitButton;

    [SerializeField]
    protected Button m_exitMobileButton;

    [Header("Mana Curves")]
    [SerializeField]
    protected DeckWindow m_deckWindow;

    [SerializeField]
    protected DeckWindow m_deckWindowMobile;

    [Header("Draft Card")]
    [SerializeField]
    protected GameObject m_selectionMarkPrefab;

    [SerializeField]
    protected ParticleSystem m_selectionMarkFxPrefab;

    [HideInInspector]
    public UnityEvent CardMouseEnterSound;

    [HideInInspector]
    public UnityEvent OnCardSelectedSound;

    [HideInInspector]
    public UnityEvent OnInfiniteSound;

    /// <summary>
    /// Invoked with the m_chosenCards list itself, which the next SetCards call clears.
    /// </summary>
    public Action<List<TradingCardId>> OnAddCardsToDeckRequested;

    public Action OnExitRequested;

    private CardViewPool m_cardViewPool;

    private GameObjectPool m_markPool;

    private ParticleSystemPool m_markFxPool;

    private List<CardView> m_cards = new List<CardView>(3);

    private List<DraftCardController> m_cardControllers = new List<DraftCardController>(3);

    /// <summary>
    /// Persists across SetCards calls and grows by cloning m_cardTemplate as needed; slots that are
    /// not used are hidden, never removed.
    /// </summary>
    private List<GameObject> m_cardContainers = new List<GameObject>(3);

    private List<TradingCardId> m_chosenCards = new List<TradingCardId>(3);

    private CardCapacitiesTooltipUI m_cardCapacityTooltip;

    /// <summary>
    /// Re-read from PlayerPreferences on every access, so it has to match the window that
    /// Initialize activated.
    /// </summary>
    private DeckWindow UsedDeckWindow
    {
        get { return PlayerPreferences.UseMobileUI ? m_deckWindowMobile : m_deckWindow; }
    }

    #region Unity

    protected override void Awake()
    {
        base.Awake();

        // SetCards and OnCardClicked rely on these pools, so Awake must have run before either is
        // called.
        m_cardViewPool = new CardViewPool("DraftDeckBuildingPool_cardView");
        m_markPool = new GameObjectPool("DraftDeckBuildingPool_mark", m_selectionMarkPrefab);
        m_markFxPool = new ParticleSystemPool("DraftDeckBuildingPool_markFx", m_selectionMarkFxPrefab);
    }

    private void OnDestroy()
    {
        // The tooltip is instantiated in OnCardEntered without a parent, so it is destroyed here
        // explicitly.
        if(null != m_cardCapacityTooltip)
        {
            UnityEngine.Object.Destroy(m_cardCapacityTooltip.gameObject);
            m_cardCapacityTooltip = null;
        }
        if(null != m_cardViewPool)
        {
            m_cardViewPool.destroy();
        }
        if(null != m_markFxPool)
        {
            m_markFxPool.destroy();
        }
        if(null != m_markPool)
        {
            m_markPool.destroy();
        }
    }
    #endregion

    #region AnimatedMenu

    /// <summary>
    /// Yields nothing and finishes in one step. The validate button starts disabled until three
    /// cards are picked, and the deck window shows allDeckCards and cannot be edited.
    /// </summary>
    public IEnumerator Initialize(
        God god,
        List<TradingCardId> allDeckCards
        )
    {
        if(PlayerPreferences.UseMobileUI)
        {
            m_exitButton.gameObject.SetActive(false);
            m_exitMobileButton.gameObject.SetActive(true);
            m_exitMobileButton.onClick.AddListener(OnExitButtonClicked);

            m_deckWindow.gameObject.SetActive(false);
            m_deckWindowMobile.gameObject.SetActive(true);
        }
        else
        {
            m_exitButton.gameObject.SetActive(true);
            m_exitMobileButton.gameObject.SetActive(false);
            m_exitButton.onClick.AddListener(OnExitButtonClicked);

            m_deckWindow.gameObject.SetActive(true);
            m_deckWindowMobile.gameObject.SetActive(false);
        }

        m_validationButton.interactable = false;
        m_waitServerBlocker.SetActive(false);

        this.UsedDeckWindow.Editable = false;
        this.UsedDeckWindow.setDeck(Deck.Custom(god, god.DisplayedText(), allDeckCards));

        yield break;
    }

    /// <summary>
    /// Until this runs, the validate button has no click listener and Submit is not registered, so
    /// input during the opening animation does nothing.
    /// </summary>
    public override void OnOpenAnimationComplete()
    {
        base.OnOpenAnimationComplete();

        m_validationButton.onClick.AddListener(OnValidationButtonClicked);

        ShortcutManager.Register(Shortcut.Submit, OnShortcutTriggered);
    }

    public override void Close()
    {
        ShortcutManager.Unregister(Shortcut.Submit, OnShortcutTriggered);

        m_validationButton.onClick.RemoveListener(OnValidationButtonClicked);

        base.Close();
    }

    /// <summary>
    /// Returns true even when validation is skipped because fewer than three cards are chosen.
    /// </summary>
    private bool OnShortcutTriggered(Shortcut shortcut)
    {
        if(m_validationButton.interactable)
        {
            OnValidationButtonClicked();
        } 
        return true;
    }
    #endregion
    
    /// <summary>
    /// Refits each card view to the grid cell. For example, a 200x300 cell and a 400x600 card give
    /// a scale of 0.5,0.5, and y = -0.5*0.5*600 = -150 moves the card down by half its scaled
    /// height, with z -1.
    /// </summary>
    private void OnRectTransformDimensionsChange()
    {
        foreach (CardView cardInstance in m_cards)
        {
            if (null == cardInstance)
            {
                continue;
            }
            RectTransform transform = (RectTransform)cardInstance.transform;
            Rect viewRect = transform.rect;
            Vector3 scale = new Vector3(m_cardContainer.cellSize.x / viewRect.size.x, m_cardContainer.cellSize.y / viewRect.size.y, 1);
            Vector3 position = new Vector3(0, -0.5f * scale.y * viewRect.height, -1);

            transform.localPosition = position;
            transform.localScale = scale;
        }
    }

    /// <summary>
    /// Resets the views, controllers, marks and picks before laying out the new offer. If the game
    /// or the prefab factory is missing, it exits after that reset and leaves no cards shown.
    /// </summary>
    public IEnumerator SetCards(List<TradingCardId> cardsToChooseFrom, List<TradingCardId> newDeckCards, List<TradingCardId> allDeckCards)
    {
        bool containsInfiniteCard = false;

        this.m_cards.Clear();
        m_cardControllers.Clear();
        m_cardViewPool.releaseAllItem();
        // Each busy mark is hidden before every item goes back to the pool.
        for (int i = 0; i < m_markPool.BusyList.Count; i++)
        {
            m_markPool.BusyList[i].SetActive(false);
        }
        m_markPool.releaseAllItem();
        m_chosenCards.Clear();
        // Runs with no picks and no controllers, so it only resets the button text and disables
        // the button.
        ChosenCardUpdated();

        GameSingleton game = GameSingleton.Instance;
        if (null == game)
            yield break;

        PrefabFactory prefabFactory = OmgMain.PrefabFactory;
        if (null == prefabFactory)
            yield break;

        int freeSlot = 0;

        foreach (TradingCardId id in cardsToChooseFrom)
        {
            TradingCardAsset asset = game.GetTradingCard(id);
            if(null == asset)
            {
                // The skipped card does not advance freeSlot, so the following cards fill the next
                // free slots.
                Debug.LogErrorFormat("[DraftDeckBuildingUI] Could not find TradingCardAsset {0}.", id);
                continue;
            }

            containsInfiniteCard |= asset.CardData.Rarity == CardRarity.Infinite;

            if (freeSlot >= m_cardContainers.Count)
            {
                m_cardContainers.Add((GameObject)Instantiate(m_cardTemplate, m_cardTemplate.transform.parent));
            }

            GameObject cardContainer = m_cardContainers[freeSlot];
            bool created;
            // The created flag decides the branch below: when it is false, a DraftCardController
            // is added and its events wired; otherwise the existing one is fetched from the view.
            CardView cardView = m_cardViewPool.getFreeItem(asset.CardType, out created);

            // Every offered view gets instance id 0.
            cardView.SetCardInstance(new CardInstance(new CardInstanceId(0), asset));

            RectTransform transform = (RectTransform)cardView.transform;
            Rect viewRect = transform.rect;
            Vector3 scale = new Vector3(m_cardContainer.cellSize.x / viewRect.size.x, m_cardContainer.cellSize.y / viewRect.size.y, 1);
            Vector3 position = new Vector3(0, -0.5f * scale.y * viewRect.height, -1);

            cardView.transform.SetParent(cardContainer.transform, position, scale);
            cardView.gameObject.SetActive(true);
            m_cards.Add(cardView);

            DraftCardController controller;
            if (!created)
            {
                controller = cardView.gameObject.AddComponent<DraftCardController>();
                controller.CardView = cardView;
                controller.OnClick += OnCardClicked;
                controller.OnEnter += OnCardEntered;
                controller.OnExit += OnCardExited;
            }
            else
            {
                controller = cardView.gameObject.GetComponent<DraftCardController>();
            }

            // Pooled views can carry state from an earlier offer, so mark, selection and
            // interactivity are reset on every reuse.
            controller.Mark = null;
            controller.Selected = false;
            controller.Interactable = true;
            m_cardControllers.Add(controller);

            cardContainer.SetActive(true);
            ++freeSlot;
        }

        // Hides leftover slots from a larger earlier offer, starting at the offered count.
        for (int i = cardsToChooseFrom.Count; i < m_cardContainers.Count; ++i)
        {
            m_cardContainers[i].SetActive(false);
        }

        // Add the new cards to the already existing ones.
        for (int i = 0; i < newDeckCards.Count; ++i)
        {
            this.UsedDeckWindow.addCard(newDeckCards[i]);
        }

        // Plays once per call when at least one offered card has Infinite rarity.
        if (containsInfiniteCard)
        {
            OnInfiniteSound.SafeInvoke();
        }
    }

    private void SelectCard(TradingCardId tradingCardId)
    {
        OnCardSelectedSound.SafeInvoke();
        // The mana curve preview is rebuilt from the full current pick list after each change.
        m_chosenCards.Add(tradingCardId);
        ChosenCardUpdated();
        UsedDeckWindow.previewCardsInManaCurve(m_chosenCards);
    }

    private void UnselectCard(TradingCardId tradingCardId)
    {
        OnCardSelectedSound.SafeInvoke();
        // Removes only the first matching id, so duplicate offered ids are unpicked one at a time.
        m_chosenCards.Remove(tradingCardId);
        ChosenCardUpdated();
        UsedDeckWindow.previewCardsInManaCurve(m_chosenCards);
    }

    private void ChosenCardUpdated()
    {
        // Exactly three picks are needed. With one pick, the text asks for 3 - 1 = 2 more and the
        // button stays disabled.
        bool canBevalidated = m_chosenCards.Count == 3;
        m_validationButtonText.text = canBevalidated ? GameSingleton.GetText(i18nTextKey.DRAFT_DECKBUILDING_VALIDATE_CARDS) : GameSingleton.GetText(i18nTextKey.DRAFT_DECKBUILDING_CHOOSE_CARDS, 3 - m_chosenCards.Count);
        m_validationButton.interactable = canBevalidated;

        if (canBevalidated)
        {
            // If we can validate, disable all cards that are not selected yet.
            foreach (DraftCardController controller in m_cardControllers)
            {
                if (!controller.Selected)
                {
                    controller.Interactable = false;
                }
            }
        }
        else
        {
            foreach (DraftCardController controller in m_cardControllers)
            {
                controller.Interactable = true;
            }
        }
    }

    private void OnCardClicked(DraftCardController controller)
    {
        // Toggles the card, then shows or hides its visuals before updating the pick list.
        controller.Selected = !controller.Selected;
        if (controller.Selected)
        {
            bool created;
            // An effect is taken from the pool on every selection, parented to the card's slot and
            // scaled to 100 times the card's local scale.
            ParticleSystem sFx = m_markFxPool.getFreeItem(out created);
            sFx.transform.SetParent(controller.CardView.transform.parent, false);
            sFx.transform.localScale = controller.CardView.transform.localScale * 100;
            sFx.gameObject.SetActive(true);

            // A card that still has a mark reuses it instead of taking a second one from the pool.
            if (null == controller.Mark)
            {
                GameObject selectionMark = m_markPool.getFreeItem(out created);
                selectionMark.transform.SetParent(controller.CardView.transform.parent, false);
                selectionMark.layer = controller.CardView.gameObject.layer;
                selectionMark.gameObject.SetActive(true);
                controller.Mark = selectionMark;
            }
            SelectCard(controller.CardView.TradingCard.Id);
        }
        else
        {
            if (null != controller.Mark)
            {
                // The mark is hidden before it is returned to the pool, and the controller forgets
                // it.
                controller.Mark.gameObject.SetActive(false);
                m_markPool.releaseItem(controller.Mark);
                controller.Mark = null;
            }
            UnselectCard(controller.CardView.TradingCard.Id);
        }

    }

    private void OnCardEntered(DraftCardController controller)
    {
        // Locked cards (unpicked after three choices, or every card after validation) show no
        // tooltip and play no sound.
        if(!controller.Interactable)
        {
            return;
        }

        CardView card = controller.CardView;
        if(null == m_cardCapacityTooltip)
        {
            // One tooltip instance is created on first hover and then reattached to whichever card
            // is entered.
            m_cardCapacityTooltip = Instantiate(OmgMain.TooltipFactory.CardCapacityTooltip);
        }
        m_cardCapacityTooltip.attachToCard(card, CardCapacitiesTooltipUI.HorizontalAlignement.AUTOMATIC, CardCapacitiesTooltipUI.VerticalAlignement.MIDDLE_CLIPPED);
        m_cardCapacityTooltip.Open();
        m_cardCapacityTooltip.Canvas.overrideSorting = true;
        // Sorted one above the root canvas so the tooltip draws over the card grid.
        m_cardCapacityTooltip.Canvas.sortingOrder = m_cardCapacityTooltip.Canvas.rootCanvas.sortingOrder + 1;

        CardMouseEnterSound.SafeInvoke();
    }

    private void OnCardExited(DraftCardController controller)
    {
        if (null != m_cardCapacityTooltip)
        {
            CardView card = controller.CardView;
            // Closes only if the tooltip is on this card, so leaving a card after entering another
            // keeps the newer tooltip open.
            if (m_cardCapacityTooltip.CardView == card)
            {
                m_cardCapacityTooltip.Close(0f, 0.1f);
            }
        }
    }

    private void OnValidationButtonClicked()
    {
        // Locks every card and the button so the picks cannot change after submission; they are
        // unlocked again only by ChosenCardUpdated, such as from the next SetCards call.
        foreach (DraftCardController controller in m_cardControllers)
        {
            controller.Interactable = false;
        }
        m_validationButton.interactable = false;
        OnAddCardsToDeckRequested.SafeInvoke(m_chosenCards);
    }

    private void OnExitButtonClicked()
    {
        // The exit decision is left to whoever subscribes.
        OnExitRequested.SafeInvoke();
    }
}
