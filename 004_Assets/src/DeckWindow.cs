/*
 * Edits a deck as a scrolling list of pooled DeckCard rows, one row per distinct card id, each
 * showing its count. The list is sorted by god, then cost, then name. setDeck must be called
 * first: it creates the pool, rebuilds the rows, and starts a coroutine on GameSingleton that
 * loads the god artwork plus any subclass resources. addCard and removeCard change the deck and
 * then keep the rows, the count label and, while it is shown, the mana curve in step. Cards held
 * in m_previewDeckCards count toward the label and curve without being in the deck. Row pointer,
 * drag and hold events are passed on through this window's events, and save checks the deck before
 * raising OnSave.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public abstract class DeckWindow : MonoBehaviour, IAssetBundleLoaderUI
{
    #region Serialized Fields

    [SerializeField]
    private Button m_saveButton;

    [SerializeField]
    private Text m_cardCountText;

    [SerializeField]
    private InputField m_nameInputField;

    [SerializeField]
    private RectTransform m_cardsContent;

    [SerializeField]
    [Header("ManaCurve")]
    protected Button m_manaCurveButton;

    [SerializeField]
    protected Image m_manaCurveButtonPicto;

    [SerializeField]
    protected DeckManaCurve m_manaCurve;

    [SerializeField]
    private Animator m_manaCurveAnimator;

    [SerializeField]
    [Header("Prefab")]
    protected DeckCard m_deckCardPrefab;

    [SerializeField]
    protected DeckWindowResources m_resources;

    [SerializeField]
    [Header("Preview")]
    protected DeckCardPreview m_deckCardPreview;
    
    [SerializeField]
    [Header("God stuff")]
    private Image m_godDeckIllu;
    
    [SerializeField]
    private Image m_godDeckBorder;

    #endregion

    #region Members

    protected Deck m_deck;

    /// <summary>
    /// Created lazily by setDeck. BusyList holds the rows currently displayed.
    /// </summary>
    private ComponentPool<DeckCard> m_pool;
    /// <summary>
    /// The coroutine runs on GameSingleton rather than on this window, so it is stopped by hand in
    /// OnDestroy and before setDeck restarts it. While it is non-null, IsLoadingAssets reports
    /// true.
    /// </summary>
    private Coroutine m_setInfoCoroutine;

    private bool m_allowCardPreview = true;

    private ScrollRect m_scrollRect;

    private bool m_manaCurveVisible;

    [HideInInspector]
    public UnityEvent AddCardSound;

    [HideInInspector]
    public UnityEvent RemoveCardSound;

    /// <summary>
    /// Cards shown as pending additions. They are added to the deck count and passed to the mana
    /// curve, but they are not in m_deck.
    /// </summary>
    protected List<TradingCardId> m_previewDeckCards = new List<TradingCardId>();

    #endregion

    #region Events

    public event Action<Deck> OnSave;
    public event Action<DeckCard, UnityEngine.EventSystems.PointerEventData> OnCardClick;
    public event Action<DeckCard, UnityEngine.EventSystems.PointerEventData> OnCardEnter;
    public event Action<DeckCard, UnityEngine.EventSystems.PointerEventData> OnCardExit;
    public event Action<DeckCard, UnityEngine.EventSystems.PointerEventData> OnCardBeginDrag;
    public event Action<DeckCard, UnityEngine.EventSystems.PointerEventData, bool> OnCardDrag;
    public event Action<DeckCard, UnityEngine.EventSystems.PointerEventData> OnCardEndDrag;
    public event Action<DeckCard> OnCardHoldDown;

    #endregion

    #region Properties

    public Deck Deck
    {
        get
        {
            return m_deck;
        }
    }

    public DeckManaCurve ManaCurve
    {
        get
        {
            return m_manaCurve;
        }
    }

    public Button ManaCurveButton
    {
        get
        {
            return m_manaCurveButton;
        }
    }

    public Button SaveButton
    {
        get
        {
            return m_saveButton;
        }
    }

    /// <summary>
    /// Turning preview off also hides any preview currently showing, with no delay.
    /// </summary>
    public bool AllowCardPreview
    {
        set
        {
            if (!value)
            {
                m_deckCardPreview.HidePreview(0f, 0f);
            }
            m_allowCardPreview = value;
        }
    }

    public bool Editable
    {
        set
        {
            if (m_nameInputField != null)
                m_nameInputField.interactable = value;
        }
    }

    #endregion

    #region IAssetBundleLoaderUI

    public bool IsLoadingAssets()
    {
        return m_setInfoCoroutine != null;
    }

    #endregion

    #region Unity Lifecycle

    /// <summary>
    /// Each enable starts with the mana curve marked as hidden, so the button shows the mana curve
    /// sprite.
    /// </summary>
    private void OnEnable()
    {
        m_manaCurveVisible = false;
        m_manaCurveButtonPicto.sprite = m_manaCurveVisible ? m_resources.m_deckSprite : m_resources.m_manaCurveSprite;
    }

    protected virtual void Start()
    {
        m_scrollRect = GetComponentInChildren<ScrollRect>();

        if (m_nameInputField != null)
        {
            m_nameInputField.characterLimit = 40;
        }
        
        if (m_saveButton != null)
        {
            m_saveButton.onClick.AddListener(save);
        }

        if (m_manaCurveButton != null)
        {
            m_manaCurveButton.onClick.AddListener(ToggleManaCurve);
        }

        // The prefab is a template for the pool and is kept inactive.
        m_deckCardPrefab.gameObject.SetActive(false);
    }

    private void OnDestroy()
    {
        if (m_pool != null)
        {
            m_pool.destroy();
            m_pool = null;
        }

        if (m_setInfoCoroutine != null)
        {
            GameSingleton.Instance.StopCoroutine(m_setInfoCoroutine);
        }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Every existing row is released, then rows are rebuilt only for cards with a count above
    /// zero. The name listener is removed before being added so that repeated calls keep exactly
    /// one subscription.
    /// </summary>
    public void setDeck(Deck deck)
    {
        m_deck = deck;

        if (m_pool == null)
        {
            m_pool = new ComponentPool<DeckCard>("DeckPool_deckCard", m_deckCardPrefab);
        }

        m_pool.releaseAllItem();

        if (m_nameInputField != null)
        {
            m_nameInputField.onEndEdit.RemoveListener(OnNameFieldEndEdit);
            m_nameInputField.text = deck.Name;
            m_nameInputField.onEndEdit.AddListener(OnNameFieldEndEdit);
        }

        foreach (KeyValuePair<TradingCardId, int> kv in m_deck.CardCount)
        {
            if (kv.Value > 0)
            {
                setupCard(GameSingleton.Instance.GetTradingCard(kv.Key), kv.Value, m_cardsContent);
            }
        }

        sortCards();
        updateCardCount();

        if (m_setInfoCoroutine != null)
        {
            GameSingleton.Instance.StopCoroutine(m_setInfoCoroutine);
        }

        m_setInfoCoroutine = GameSingleton.Instance.StartCoroutine(setInfoCoroutine(deck.God));
    }
    
    void OnNameFieldEndEdit(string value)
    {
        if(m_deck == null)
            return;

        m_deck.Name = m_nameInputField.text;
    }

    /// <summary>
    /// Needs setDeck to have run first. An existing row only gets its count updated, while a new
    /// card gets a row and triggers a re-sort.
    /// </summary>
    public void addCard(TradingCardId tradingCardId)
    {
        m_deck.addCard(tradingCardId);

        var card = m_pool.BusyList.Find(c => c.TradingCardAsset.Id == tradingCardId);
        var count = m_deck.GetCardOccurenceNumber(tradingCardId);

        if (card != null)
        {
            card.Count = count;
        }
        else
        {
            setupCard(GameSingleton.Instance.GetTradingCard(tradingCardId), count, m_cardsContent);
            sortCards();
        }

        updateCardCount();


      
        // List.Remove drops only the first matching entry, so one pending copy of this card
        // becomes a real one.
        m_previewDeckCards.Remove(tradingCardId);
        if (m_manaCurve.gameObject.activeInHierarchy)
        {
            m_manaCurve.setCurves(m_deck, true, m_previewDeckCards);
        }

      

        AddCardSound.SafeInvoke();

        if (PlayerPreferences.UseMobileUI && m_scrollRect != null)
        {
            // Layout is rebuilt first so the new row's position is current before SnapTo reads it.
            Canvas.ForceUpdateCanvases();
            var deckCard = m_pool.BusyList.Find(c => c.TradingCardAsset.Id == tradingCardId);
            SnapTo(deckCard.transform as RectTransform);
        }
    }


    public void previewCardsInManaCurve(List<TradingCardId> cardsInPreview)
    {
        m_previewDeckCards = cardsInPreview;

        if (m_manaCurve.gameObject.activeInHierarchy)
        {
            m_manaCurve.setCurves(m_deck, true, cardsInPreview);
        }
        updateCardCount();
    }

    /// <summary>
    /// Scrolls so the target's vertical centre sits at the top of the view, within the scroll
    /// range. For example, content 1000 high and viewport 600 gives 400 of overflow. A target at y
    /// -500 and 100 high gives 500 - 50 = 450, which is clamped to 400. If the content fits the
    /// viewport, nothing moves.
    /// </summary>
    public void SnapTo(RectTransform target)
    {
        var heightOverflow = m_scrollRect.content.rect.height - m_scrollRect.viewport.rect.height;
        if (heightOverflow < 0) return;

        var newY = -target.anchoredPosition.y - target.sizeDelta.y / 2f;
        newY = Mathf.Clamp(newY, 0, heightOverflow);

        m_scrollRect.content.anchoredPosition =
            new Vector2(m_scrollRect.content.anchoredPosition.x, newY);
    }

    /// <summary>
    /// Expects a row for this card to be displayed, since the Find result is used without a null
    /// check. The row is returned to the pool once its count reaches zero.
    /// </summary>
    public void removeCard(TradingCardId tradingCardId)
    {
        m_deck.removeCard(tradingCardId);

        var card = m_pool.BusyList.Find(c => c.TradingCardAsset.Id == tradingCardId);
        card.Count = m_deck.GetCardOccurenceNumber(tradingCardId);

        if (card.Count <= 0)
        {
            m_pool.releaseItem(card);
        }

        updateCardCount();

        if (m_manaCurve.gameObject.activeInHierarchy)
        {
            m_manaCurve.setCurves(m_deck, true, m_previewDeckCards);
        }

       
        RemoveCardSound.SafeInvoke();

        // Force a recalculation of the layout
        // Needed if the remove of the card has been triggered by a drag and drop
        if (m_scrollRect != null)
        {
            m_scrollRect.OnScroll(new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current));
        }
    }

    /// <summary>
    /// Moving each row to the last sibling in sorted order makes the layout show the rows in that
    /// order.
    /// </summary>
    private void sortCards()
    {
        var cardsToSort = m_pool.BusyList.OrderBy(c => c, new DeckCardOrderer()).ToList();
        for (int i = 0; i < cardsToSort.Count; i++)
        {
            cardsToSort[i].transform.SetAsLastSibling();
        }
    }

    class DeckCardOrderer : IComparer<DeckCard>
    {
        /// <summary>
        /// When the gods differ, a card with God.None goes after the other card. Cards with the
        /// same god are ordered by ascending action-point cost, then by displayed name, ignoring
        /// case.
        /// </summary>
        public int Compare(DeckCard x, DeckCard y)
        {
            var cmp = x.TradingCardAsset.CardData.GodType.CompareTo(y.TradingCardAsset.CardData.GodType);
            if (cmp != 0)
            {
                return x.TradingCardAsset.CardData.GodType == God.None ? 1 : -1;
            }

            cmp = x.TradingCardAsset.CardData.CostAP.CompareTo(y.TradingCardAsset.CardData.CostAP);
            if (cmp != 0)
            {
                return cmp;
            }

            return string.Compare(x.TradingCardAsset.DisplayedName(), y.TradingCardAsset.DisplayedName(),
                StringComparison.InvariantCultureIgnoreCase);
        }
    }

    /// <summary>
    /// Handlers are attached only when wasFree is false. An item returned with wasFree true
    /// therefore keeps the handlers from its first setup instead of gaining a second set. Each
    /// lambda captures its own card instance.
    /// </summary>
    private DeckCard setupCard(TradingCardAsset tradingCardAsset, int count, Transform parent)
    {
        bool wasFree;
        DeckCard card = m_pool.getFreeItem(out wasFree);
        card.transform.SetParent(parent, false);
        card.transform.localPosition = Vector3.zero;
        card.gameObject.SetActive(true);
        
        card.setInfo(tradingCardAsset, count);

        if (!wasFree)
        {
            card.OnMouseClick += (evt) =>
            {
                hideCardPreview(card, true);

                OnCardClick.SafeInvoke(card, evt);
            };

            card.OnMouseEnter += (evt) =>
            {
                showDeckCardPreview(card);

                OnCardEnter.SafeInvoke(card, evt);
            };

            card.OnMouseExit += (evt) =>
            {
                hideCardPreview(card, false);

                OnCardExit.SafeInvoke(card, evt);
            };

            card.OnBeginDragging += (evt) =>
            {
                OnCardBeginDrag.SafeInvoke(card, evt);
            };

            card.OnDragging += (evt, b) =>
            {
                OnCardDrag.SafeInvoke(card, evt, b);
            };

            card.OnEndDragging += (evt) =>
            {
                OnCardEndDrag.SafeInvoke(card, evt);
            };

            card.OnHoldDown += () =>
            {
                OnCardHoldDown.SafeInvoke(card);
            };
        }

        return card;
    }

    private void showDeckCardPreview(DeckCard card)
    {
        if (!m_allowCardPreview) return;
        // The preview keeps its own x position and takes the row's y, so it lines up with the
        // hovered row.
        Vector3 previewPosition = card.transform.position.WithX(m_deckCardPreview.transform.position.x);
        m_deckCardPreview.ShowPreview(card.TradingCardAsset, previewPosition, 1f, 0.2f);
    }

    private void hideCardPreview(DeckCard card, bool immediate)
    {
        if (!m_allowCardPreview) return;
        m_deckCardPreview.HidePreview(0f, immediate ? 0f : 0.2f);
    }

    /// <summary>
    /// The total includes pending preview cards. The count is white only at exactly the maximum:
    /// with a maximum of 30, 28 in the deck plus 2 pending shows white, while 29 or 31 uses the
    /// wrong-count colour. The label relies on rich-text colour tags.
    /// </summary>
    private void updateCardCount()
    {
        if (m_cardCountText != null)
        {
            var deckControl = m_deck.CardGuids.Count + m_previewDeckCards.Count;
            var maxCardsInDeck = OmgMain.DeckConfiguration.MaxCardPerDeck;
            string htmlColor =
                ColorUtility.ToHtmlStringRGBA(deckControl == maxCardsInDeck ? Color.white : m_resources.m_wrongCardCountColor);

            m_cardCountText.text = "<color=#" + htmlColor + ">" + deckControl + "</color>/" + maxCardsInDeck;
        }
    }

    /// <summary>
    /// The name and the last-selected deck are stored before validation, so they are stored even
    /// when the save is declined. Too few cards still allows saving after a confirmation, too many
    /// only shows an alert, and a valid deck asks for a confirmation before OnSave.
    /// </summary>
    private void save()
    {
        m_deck.Name = m_nameInputField.text;
        PlayerPreferences.SetLastSelectedDeck(m_deck);

        var deckError = DeckValidator.IsDeckValid(m_deck);
        switch (deckError)
        {
            case DeckValidator.DeckValidity.NotEnoughcards:
            {
                var popup = PopupInfoUI.DisplayWarning(
                    GameSingleton.GetText(i18nTextKey.DECK_WARNING_TITLE_DECK_UNVALID),
                    GameSingleton.GetText(i18nTextKey.DECK_WARNING_NOT_ENOUGH_CARD_VALIDATION),
                    string.Empty,
                    GameSingleton.GetText(i18nTextKey.UI_YES),
                    GameSingleton.GetText(i18nTextKey.UI_NO));
                popup.setOnYesAction(() =>
                {
                    popup.Close();
                    OnSave.SafeInvoke(m_deck);
                });
                popup.setOnNoAction(() => { popup.Close(); });
            }
                break;
            case DeckValidator.DeckValidity.ToMuchCards:
            {
                var popup = PopupInfoUI.DisplayAlert(
                    GameSingleton.GetText(i18nTextKey.DECK_WARNING_TITLE_DECK_UNVALID),
                    GameSingleton.GetText(i18nTextKey.DECK_WARNING_TO_MUCH_CARD),
                    GameSingleton.GetText(i18nTextKey.OK));
                popup.setOnOkAction(() =>
                {
                    popup.Close();
                });
            }
                break;
            case DeckValidator.DeckValidity.Valid:
            {
                var popup = PopupInfoUI.DisplayWarning(
                    GameSingleton.GetText(i18nTextKey.DECK_WARNING_TITLE_SAVE),
                    GameSingleton.GetText(i18nTextKey.DECK_WARNING_SAVING_VALIDATION),
                    string.Empty,
                    GameSingleton.GetText(i18nTextKey.UI_YES),
                    GameSingleton.GetText(i18nTextKey.UI_NO));
                popup.setOnYesAction(() =>
                {
                    popup.Close();
                    OnSave.SafeInvoke(m_deck);
                });
                popup.setOnNoAction(() => { popup.Close(); });
            }
                break;
        }
    }

    /// <summary>
    /// The loads run one after another: illustration, border, then the subclass resources. Clearing
    /// the field at the end is what ends IsLoadingAssets.
    /// </summary>
    private IEnumerator setInfoCoroutine(God god)
    {
        yield return GameSingleton.Instance.GodUIAssetDictionnary.Load(god, GodCommonUIAssetType.DeckSelection,
            sprite => { m_godDeckIllu.sprite = sprite; });
        
        yield return GameSingleton.Instance.GodUIAssetDictionnary[god].LoadDeckSelectionBorder(sprite=> { m_godDeckBorder.sprite = sprite; });
        yield return loadResourcesCoroutines(god);

        m_setInfoCoroutine = null;
    }

    /// <summary>
    /// Ignored while the window is inactive, so the toggle state cannot drift from what is
    /// displayed.
    /// </summary>
    private void ToggleManaCurve()
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        m_manaCurveVisible = !m_manaCurveVisible;

        DisplayManaCurve(m_manaCurveVisible);

        m_manaCurveButtonPicto.sprite = m_manaCurveVisible ? m_resources.m_deckSprite : m_resources.m_manaCurveSprite;
    }

    public void DisplayManaCurve(bool enable)
    {
        // The animator's ManaCurve flag is treated as the current visibility, so asking for the
        // state already set does nothing.
        var isManaCurveVisible = m_manaCurveAnimator.GetBool("ManaCurve");
        if (isManaCurveVisible == enable)
        {
            return;
        }
        if (enable)
        {
            // Curves are filled before the show animation starts, so the curve appears with
            // current data.
            m_manaCurve.setCurves(m_deck, false, m_previewDeckCards);
        }
        m_manaCurveAnimator.SetBool("ManaCurve", enable);
    }

    /// <summary>
    /// Subclass hook that runs last in the loading coroutine.
    /// </summary>
    protected abstract IEnumerator loadResourcesCoroutines(God god);

    #endregion
}
