/*
 * Counts the copies a player owns beyond the per-deck limit of each card's rarity, shows that
 * surplus per rarity and its total kama value in the auto-recycle window, and reflects it on the
 * recycle button's counter, highlight and interactability. setCards first recomputes the surplus
 * into m_recyclableCards and then updates the button. Closing the window only re-applies that
 * cached count. Window open, close and recycle clicks are forwarded outward as events, and the
 * recycle itself is left to whoever handles OnAutoRecycle.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Assets.Art.UI.NewUI.Code.Collection;
using Assets.Art.UI.NewUI.Code.Common;
using Assets.Code.Core.Extensions;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;
using Pelnerix.Framework.Helpers.Extensions;

public class CraftUI : MonoBehaviour
{
    public event Action OnAutoRecycleOpen;
    public event Action OnAutoRecycleClose;

    public Button RecycleButton
    {
        get { return m_autoRecycleButton; }
    }

    [Header("Window")]
    [SerializeField]
    AutoRecycleWindow m_autoRecycleWindow;
    [SerializeField]
    Button m_autoRecycleButton;
    [SerializeField]
    Counter m_recycleButtonCounter;
    [SerializeField]
    Image m_recycleButtonWink;

    public Action OnAutoRecycle;

    /// <summary>
    /// Holds the surplus copies summed over every rarity row; UpdateAutoRecycleInfos writes it and
    /// UpdateRecycleButton reads it.
    /// </summary>
    int m_recyclableCards;

    CollectionDisplayMode m_displayMode;

    void Start()
    {
        m_autoRecycleWindow.OnAutoRecycleClick += () =>
        {
            OnAutoRecycle.SafeInvoke();
            // we don't do anything more here : we wait until the server has sent both the 
            // FlairCardTransmutationNotification and the transmuted cards.
        };

        m_autoRecycleButton.onClick.AddListener(
            () =>
            {
                m_autoRecycleWindow.Open();
            }
        );

        m_autoRecycleWindow.OnOpen += () => OnAutoRecycleOpen.SafeInvoke();
        m_autoRecycleWindow.OnCloseComplete += UpdateRecycleButton;
        m_autoRecycleWindow.OnClose += () => OnAutoRecycleClose.SafeInvoke();

        // The window is deactivated only after all its events are wired, so the subscriptions
        // already exist when it is first opened.
        m_autoRecycleWindow.gameObject.SetActive(false);
    }

    public void SetDisplayMode(CollectionDisplayMode displayMode)
    {
        m_displayMode = displayMode;
        // The recycle button is visible only in the COLLECTION display mode.
        m_autoRecycleButton.gameObject.SetActive(m_displayMode == CollectionDisplayMode.COLLECTION);
    }

    void UpdateRecycleButton()
    {
        m_recycleButtonCounter.SetValue(m_recyclableCards);
        m_recycleButtonWink.gameObject.SetActive(m_recyclableCards > 0);
        // With zero recyclable cards, the button is disabled and its highlight is hidden.
        m_autoRecycleButton.interactable = m_recyclableCards > 0;
    }

    public void setCards(List<TradingCardAsset> cards, IDictionary<TradingCardId, int> cardsCount)
    {
        UpdateAutoRecycleInfos(cards, cardsCount);
        UpdateRecycleButton();
    }

    public void UpdateAutoRecycleInfos(List<TradingCardAsset> cards, IDictionary<TradingCardId, int> cardsCount)
    {
        int totalValue = 0;
        int totalCardCount = 0;
        // Each window row stands for one rarity, so the deck limit and selling price are fetched
        // per row.
        foreach (UselessCardUI uselessCardUi in m_autoRecycleWindow.UselessCardByRarity)
        {
            CardRarity rarity = uselessCardUi.Rarity;
            int kamaAmount = 0;
            int nbCard = 0;
            int maxPerDeck = OmgMain.DeckConfiguration.GetMaxPerDeck(rarity);
            // For each card of this rarity, surplus is the owned count (with 0 passed as the
            // fallback) minus the per-deck maximum, and only positive results are kept. With a
            // maximum of 3, owning 5 copies yields 2 and adds twice the rarity's selling price,
            // while owning 2 yields -1 and is dropped.
            foreach (int count in
                cards
                    .Where(cardAsset => cardAsset.CardData.Rarity == rarity)
                    .Select(cardAsset => cardsCount.GetIfExists(cardAsset.Id, 0) - maxPerDeck)
                    .Where(count => count > 0)
                )
            {
                kamaAmount += OmgMain.DeckConfiguration.GetSellingPrice(rarity, false) * count;
                nbCard += count;
            }

            uselessCardUi.CardCount.text = nbCard.ToString(CultureInfo.InvariantCulture);
            totalValue += kamaAmount;
            totalCardCount += nbCard;
        }
        m_autoRecycleWindow.SetTotalKamas(totalValue);
        m_recyclableCards = totalCardCount;
    }

    public List<TradingCardAsset> AllCraftCards
    {
        get
        {
           // Builds a new list on each access, skipping null entries and cards that are not
           // visible in the collection.
           return GameSingleton
                .Instance
                .AllTradingCards
                .Where(card => card != null && card.IsVisibleInCollection)
                .ToList();
        }
    }
}
