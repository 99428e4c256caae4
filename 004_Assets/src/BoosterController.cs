/*
 * Drives the booster-opening screen. InitBooster instantiates the booster hidden, shuffles the
 * cards and binds each BoosterCard slot to a CardView taken from a per-type pool, subscribing to
 * the slot's events. DisplayBooster shows the booster now or, through m_needToDisplay, as soon as
 * init finishes. Clicking, dragging or hover-dragging an unrevealed card flips it with a sound.
 * After five turns, while not locked, the background accepts clicks that burn all cards. Five
 * burns trigger FadeOut, which hides the screen, returns the views to the pool, destroys the
 * booster and raises onOpenFinished.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Assets.Code;
using Assets.Code.Core.Extensions;
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class BoosterController : MonoBehaviour
{
    [SerializeField]
    private Image m_background;
    [SerializeField]
    private Button m_backgroundButton;
    [SerializeField]
    private GameObject booster;
    [SerializeField]
    private Vector3 Offset;
    [SerializeField]
    private float delayNextBooster;
    #region Sound Events
    [HideInInspector]
    public UnityEvent CardOverSound;
    [HideInInspector]
    public UnityEvent CardOverRareSound;
    [HideInInspector]
    public UnityEvent CardReturnSound;
    [HideInInspector]
    public UnityEvent CardReturnRareSound;
    [HideInInspector]
    public UnityEvent CardAppearanceSound;
    #endregion
    private GameObject boosterObject;
    /// <summary>
    /// Free views are kept per CardType for reuse across boosters. Busy views belong to the current
    /// booster until ReturnPooledCard runs.
    /// </summary>
    private Dictionary<CardType, List<CardView>> m_freeCardPool = new Dictionary<CardType, List<CardView>>();
    private List<CardView> m_busyCardPool = new List<CardView>();
    private BoosterCard[] _boosterCard;
    private int m_turnedCards, m_destroyedCards;
    private List<TradingCardAsset> m_cards;
    private CanvasGroup m_canvasGroup;
    private bool m_needToDisplay;
    private bool m_lockDestruction;

    public event Action onOpenFinished;

    public event Action<CardView> onCardRevealed;

    /// <summary>
    /// Setting the lock re-runs the check, so unlocking after five turns enables the background at
    /// once.
    /// </summary>
    public bool LockDestruction
    {
        get { return m_lockDestruction; }
        set
        {
            m_lockDestruction = value;
            CheckDestruction();
        }
    }

    void Start()
    {
        m_turnedCards = 0;
        m_destroyedCards = 0;
        m_canvasGroup = GetComponent<CanvasGroup>();
        // Starts fully transparent; DoDisplay fades it in.
        m_canvasGroup.alpha = 0;
        var background = m_background.gameObject;
        background.SetActive(false);
        // The background button burns the cards. Its raycastTarget decides whether it can receive
        // that click.
        m_backgroundButton.onClick.AddListener(BurnAllCards);
    }

    /// <summary>
    /// Only free views need explicit destruction here. They are unparented, while busy views sit
    /// under the booster object, which is a child of this object.
    /// </summary>
    void OnDestroy()
    {
        foreach (var cardViews in m_freeCardPool.Values)
        {
            foreach (var cardView in cardViews)
            {
                if (cardView != null)
                {
                    Destroy(cardView.gameObject);
                }
            }
        }
    }

    private CardView GetPoolCard(CardType cardType)
    {
        List<CardView> pool;
        if (m_freeCardPool.TryGetValue(cardType, out pool) && pool.Count > 0)
        {
            var poolCard = m_freeCardPool[cardType][0];
            m_freeCardPool[cardType].Remove(poolCard);
            m_busyCardPool.Add(poolCard);
            // Removes particle-system and CardsEffectsMouseOver objects under a reused view before
            // it goes back into a slot.
            poolCard.GetComponentsInChildren<ParticleSystem>().ForEach(o => Destroy(o.gameObject));
            poolCard.GetComponentsInChildren<CardsEffectsMouseOver>().ForEach(o => Destroy(o.gameObject));
            return poolCard;
        }

        // With no free view of this type, a new one is instantiated and given the first configured
        // card back.
        var poolPrefab = OmgMain.PrefabFactory.GetCardPrefab(cardType);
        var card = Instantiate(poolPrefab);
        card.SetCardBack(OmgMain.DeckConfiguration.CardBacks.FirstOrDefault());
        m_busyCardPool.Add(card);
        return card;
    }

    public void InitBooster(IEnumerable<TradingCardAsset> cards)
    {
        StartCoroutine(InitBoosterCoroutine(cards));
    }

    private IEnumerator InitBoosterCoroutine(IEnumerable<TradingCardAsset> cards)
    {
        // Shuffling randomizes which card lands in which slot.
        m_cards = cards.Shuffle().ToList();
        boosterObject = Instantiate(booster, transform.position, booster.transform.rotation) as GameObject;
        boosterObject.transform.SetParent(transform, false);
        boosterObject.transform.localPosition += Offset;
        boosterObject.transform.localScale = new Vector3(1f, 1f, 1f);
        boosterObject.SetActive(false);
        m_destroyedCards = 0;
        m_turnedCards = 0;
        yield return null;
        // Passing true includes inactive slots, since the booster object was deactivated above.
        _boosterCard = boosterObject.GetComponentsInChildren<BoosterCard>(true);
        // Extra cards or extra slots are ignored: 6 cards and 5 slots bind 5.
        for (var i = 0; i < Mathf.Min(m_cards.Count, _boosterCard.Length); i++)
        {
            var cardView = GetPoolCard(m_cards[i].CardType);
            cardView.SetCardInstance(new CardInstance(CardInstanceId.none,m_cards[i]), null, null);
            _boosterCard[i].Init(cardView);
            _boosterCard[i].onTurneCardFinished += IncrementTurnedAndCheck;
            _boosterCard[i].onBurnCardFinished += IncrementDestroyedAndCheck;
            _boosterCard[i].onOverCard += onCardOver;
            _boosterCard[i].onClickCard += onCardClick;
            _boosterCard[i].onDragCard += onCardDrag;
        }

        // Covers DisplayBooster having been called before init finished.
        if (m_needToDisplay)
        {
            DoDisplay();
        }
    }

    public void DisplayBooster()
    {
        // The flag lets init display the booster if it has not been created yet.
        m_needToDisplay = true;
        if (boosterObject != null)
        {
            DoDisplay();
        }
    }

    private void DoDisplay()
    {
        boosterObject.SetActive(true);
        LeanTween.alphaCanvas(m_canvasGroup, 1f, 0.2f);
        m_background.gameObject.SetActive(true);
        // The background does not catch clicks until CheckDestruction enables it.
        m_background.raycastTarget = false;
        CardAppearanceSound.SafeInvoke();
    }

    void onCardDrag(UnityEngine.EventSystems.PointerEventData eventData, BoosterCard card)
    {
        if (!card.IsRevealed)
        {
            onCardClick(eventData, card);
        }
    }

    void onCardClick(UnityEngine.EventSystems.PointerEventData eventData, BoosterCard card)
    {
        if (!card.IsRevealed)
        {
            card.rotateCard();
            if (card.CardView.TradingCard.CardData.Rarity == CardRarity.Common)
            {
                CardReturnSound.SafeInvoke();
            }
            else
            {
                CardReturnRareSound.SafeInvoke();
            }
        }
    }

    void onCardOver(UnityEngine.EventSystems.PointerEventData eventData, BoosterCard card)
    {
        if (!card.IsRevealed)
        {
            // Hovering while dragging flips the card, so a drag sweep can reveal several cards.
            if (eventData.dragging == true)
            {
                onCardClick(eventData, card);
            }
            if (card.CardView.TradingCard.CardData.Rarity == CardRarity.Common)
            {
                CardOverSound.SafeInvoke();
            }
            else
            {
                CardOverRareSound.SafeInvoke();
            }
        }
    }

    private void IncrementTurnedAndCheck(CardView cardView)
    {
        onCardRevealed.SafeInvoke(cardView);
        m_turnedCards++;
        CheckDestruction();
    }

    private void CheckDestruction()
    {
        // The threshold of five turned cards is fixed; a booster with fewer bound slots never
        // reaches it.
        if (m_turnedCards >= 5 && !m_lockDestruction)
        {
            m_background.raycastTarget = true;
        }
    }

    void BurnAllCards()
    {
        // Re-fetches only active slots. Burn delays are i·0.1 s: 0, 0.1, 0.2 and so on.
        _boosterCard = boosterObject.GetComponentsInChildren<BoosterCard>();
        for (var i = 0; i < _boosterCard.Length; i++)
        {
            // burnCard ignores repeat calls, so extra background clicks do not restart the burns.
            _boosterCard[i].burnCard(i * 0.1f);
        }
    }

    void IncrementDestroyedAndCheck(CardView cardView)
    {
        m_destroyedCards++;
        if (m_destroyedCards >= 5)
        {
            StartCoroutine(FadeOut());
        }
    }

    void ReturnPooledCard()
    {
        // Every busy view is deactivated, unparented and filed under its CardType, creating the
        // list if needed. The busy list is then cleared.
        foreach (var card in m_busyCardPool)
        {
            card.gameObject.SetActive(false);
            card.transform.SetParent(null);

            CardType type = card.TradingCard.CardType;
            List<CardView> pool;
            if (!m_freeCardPool.TryGetValue(type, out pool))
            {
                m_freeCardPool[type] = pool = new List<CardView>();
            }
            pool.Add(card);
        }
        m_busyCardPool.Clear();
    }

    IEnumerator FadeOut()
    {
        // Waits 1.1 s, then fades over 0.2 s before tearing down, 1.3 s in all.
        yield return new WaitForSeconds(1.1f);
        LeanTween.alphaCanvas(m_canvasGroup, 0f, 0.2f);
        yield return new WaitForSeconds(0.2f);
        m_background.gameObject.SetActive(false);
        m_needToDisplay = false;
        ReturnPooledCard();
        Destroy(boosterObject);
        onOpenFinished.SafeInvoke();
    }
}
