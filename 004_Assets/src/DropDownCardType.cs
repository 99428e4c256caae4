/*
 * Builds a card-collection filter dropdown with five entries (all, owned, missing, new, modified),
 * and selecting an entry installs that entry's card predicate. Two dictionaries map filter types
 * to entries and entries back to types, so callers can select by type and read the current type.
 * The owned, missing, new and modified predicates read the collection data passed to
 * UpdateCounters, so that method must be called before those filters are evaluated. Counters on
 * the new and modified entries, and on the dropdown itself, are refreshed from that data and from
 * the player profile's version manager.
 */
using System;
using System.Collections.Generic;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.UI;
using Assets.Code.Game.UI.Common.DropDown;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using UnityEngine;

[RequireComponent(typeof(DropDownUI))]
public class DropDownCardType : CardFiltrer
{
    [SerializeField]
    private Sprite m_allCardsSprite = null;

    [SerializeField]
    private Sprite m_myCardsSprite = null;

    [SerializeField]
    private Sprite m_missingCardsSprite = null;

    [SerializeField]
    private Sprite m_newCardsSprite = null;

    [SerializeField]
    private Sprite m_modifiedCardsSprite = null;

    protected DropDownWithCounterUI m_dropDown;

    private DropDownWithCounterElementUI m_defaultSelection;

    private DropDownWithCounterElementUI m_newCardsElem;

    private DropDownWithCounterElementUI m_modifiedCardsElem;

    /// <summary>
    /// Stored as given rather than copied, so later changes to the caller's dictionary show up in
    /// the owned, missing and modified predicates.
    /// </summary>
    private IDictionary<TradingCardId, int> m_cardCount;

    private HashSet<TradingCardId> m_newCards;

    private readonly Dictionary<CardFilterType, DropDownWithCounterElementUI> m_elementsByFilter =
        new Dictionary<CardFilterType, DropDownWithCounterElementUI>();

    private readonly Dictionary<DropDownWithCounterElementUI, CardFilterType> m_filterByElement =
        new Dictionary<DropDownWithCounterElementUI, CardFilterType>();

    private void Awake()
    {
        Init();
    }

    public void SelectDefault()
    {
        if (m_defaultSelection)
        {
            m_defaultSelection.Select();
        }
    }

    public void SelectFilter(CardFilterType type)
    {
        DropDownWithCounterElementUI element;
        if (m_elementsByFilter.TryGetValue(type, out element))
        {
            element.Select();
        }
    }

    public CardFilterType FilterType
    {
        // Reports ALL_CARDS when the selected element is not one of the mapped entries.
        get { return m_filterByElement.GetIfExists(m_dropDown.SelectedElement, CardFilterType.ALL_CARDS); }
    }

    private void Init()
    {
        if (m_dropDown == null)
        {
            m_dropDown = GetComponent<DropDownWithCounterUI>();
        }

        // Kept in a local so that the all-cards entry reassigns the same delegate that is
        // installed here as the starting predicate.
        CardFilterPredicate anyCard = (x => true);
        m_predicate = anyCard;
        m_dropDown.clearElements();
        m_elementsByFilter.Clear();

        m_defaultSelection = m_dropDown.addElement(GameSingleton.GetText(i18nTextKey.UI_FILTER_ALL_CARDS),
            m_allCardsSprite);
        m_defaultSelection.OnSelect += () => {
            Predicate = anyCard;
        };
        m_elementsByFilter[CardFilterType.ALL_CARDS] = m_defaultSelection;
        m_filterByElement[m_defaultSelection] = CardFilterType.ALL_CARDS;

        DropDownWithCounterElementUI ownedCards = m_dropDown.addElement(GameSingleton.GetText(i18nTextKey.UI_FILTER_OWNED), m_myCardsSprite);
        ownedCards.OnSelect += () =>
        {
            Predicate = card => m_cardCount.GetIfExists(card.Id, 0) > 0;
        };
        m_elementsByFilter[CardFilterType.MY_CARDS] = ownedCards;
        m_filterByElement[ownedCards] = CardFilterType.MY_CARDS;

        DropDownWithCounterElementUI missingCards = m_dropDown.addElement(GameSingleton.GetText(i18nTextKey.UI_FILTER_NOT_OWNED), m_missingCardsSprite);
        missingCards.OnSelect += () =>
        {
            // Cards absent from the count dictionary count as 0 and so land here, alongside cards
            // listed with a count of 0.
            Predicate = card => m_cardCount.GetIfExists(card.Id, 0) == 0;
        };
        m_elementsByFilter[CardFilterType.MISSING_CARDS] = missingCards;
        m_filterByElement[missingCards] = CardFilterType.MISSING_CARDS;

        m_newCardsElem = m_dropDown.addElement(GameSingleton.GetText(i18nTextKey.UI_FILTER_NEW), m_newCardsSprite);
        m_newCardsElem.OnSelect += () =>
        {
            Predicate = card => m_newCards.Contains(card.Id);
        };
        m_elementsByFilter[CardFilterType.NEW_CARDS] = m_newCardsElem;
        m_filterByElement[m_newCardsElem] = CardFilterType.NEW_CARDS;

        m_modifiedCardsElem = m_dropDown.addElement(GameSingleton.GetText(i18nTextKey.UI_FILTER_MODIFIED), m_modifiedCardsSprite);
        m_modifiedCardsElem.OnSelect += ()=>
        {
            // Both conditions must hold: a recyclable card with zero copies does not show under
            // this entry.
            Predicate = card => OmgMain.PlayerProfile.VersionManager.IsRecyclable(card) && m_cardCount.GetIfExists(card.Id, 0) > 0;
        };
        m_elementsByFilter[CardFilterType.MODIFIED_CARDS] = m_modifiedCardsElem;
        m_filterByElement[m_modifiedCardsElem] = CardFilterType.MODIFIED_CARDS;

        // Selecting raises the entry's OnSelect, so the dropdown starts on all cards with
        // Predicate set through the property.
        m_defaultSelection.Select();
    }

    private void OnNewCardsLeave()
    {
        
    }

    /// <summary>
    /// Replaces both references and then refreshes the counters; the predicates read these fields
    /// each time they run, so no reselection is needed.
    /// </summary>
    public void UpdateCounters(IDictionary<TradingCardId, int> cardCount, HashSet<TradingCardId> newCards)
    {
        m_cardCount = cardCount;
        m_newCards = newCards;
        UpdateCounters();
    }

    private void UpdateCounters()
    {
        // Potential issue : if VersionManager is refreshed without UI being updated
        // data might be out of sync when showing the counter... tricky
        int newCards = m_newCards.Count;
        int modifiedCards = OmgMain.PlayerProfile.VersionManager.RecyclableCardCount;

        if (m_dropDown)
        {
            // The dropdown's own badge is the sum of both counts; for example, 3 new and 2
            // modified cards show 5.
            m_dropDown.Counter = newCards + modifiedCards;
            m_newCardsElem.Counter = newCards;
            
            m_modifiedCardsElem.Counter = modifiedCards;
        }
    }
}
