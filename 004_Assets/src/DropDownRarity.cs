/*
 * Builds a rarity filter list on the required DropDownUI in Awake. The list starts with an "all
 * rarities" entry, then adds one entry per CardRarity value, each shown with the gem sprite and
 * color from the deck configuration. Selecting an entry replaces the inherited Predicate with one
 * that accepts every card, or only cards of that rarity. SelectDefault and SelectGod pick entries
 * built in Awake and do nothing before it has run.
 */
using System;
using System.Collections.Generic;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
///     Script that manage DropDownList of card rarities.
/// </summary>
[RequireComponent(typeof(DropDownUI))]
public class DropDownRarity : CardFiltrer
{
    /// <summary>
    ///     Elements classed by rarities
    /// </summary>
    private readonly Dictionary<CardRarity, DropDownElementUI> m_elementsByRarity = new Dictionary<CardRarity, DropDownElementUI>();

    /// <summary>
    ///     Managed dropDown
    /// </summary>
    protected DropDownUI m_dropDown;

    /// <summary>
    /// Kept apart from the rarity map so SelectDefault can reach the "all rarities" entry, which
    /// has no CardRarity key.
    /// </summary>
    private DropDownElementUI m_defaultSelection;

    /// <summary>
    ///     Select the default element of the dropDown : all cards.
    /// </summary>
    public void SelectDefault()
    {
        if (m_defaultSelection)
        {
            m_defaultSelection.Select(); //Default element "all" is the first one.
        }
    }

    public void SelectGod(CardRarity rarity)
    {
        DropDownElementUI element;
        if (m_elementsByRarity.TryGetValue(rarity, out element))
        {
            element.Select();
        }
    }

    private void Awake()
    {
        m_dropDown = GetComponent<DropDownUI>();

        m_dropDown.clearElements();
        CardFilterPredicate allRaritiesPredicate = _ => true;
        // Cards pass unfiltered until an entry is chosen, and the field is set directly rather
        // than through Predicate.
        m_predicate = allRaritiesPredicate;

        var allRarities = OmgMain.DeckConfiguration.GetAllRarityGemData();
        m_defaultSelection = m_dropDown.addElement(GameSingleton.GetText(i18nTextKey.UI_FILTER_ALL_RARITIES), allRarities.Sprite, allRarities.Color);
        m_defaultSelection.OnSelect += () => Predicate = allRaritiesPredicate;

        // Enum.GetValues returns the values sorted by their underlying number, which sets the
        // order in which entries follow the "all" entry.
        var rarities = (CardRarity[])Enum.GetValues(typeof(CardRarity));
        foreach (CardRarity rarity in rarities)
        {
            m_elementsByRarity[rarity] = AddRarityEntry(rarity);
        }
    }

    private DropDownElementUI AddRarityEntry(CardRarity cardRarity)
    {
        string displayName = i18n.DisplayedText(cardRarity);
        RarityGemData rarityGemData = OmgMain.DeckConfiguration.GetRarityGemData(cardRarity);
        DropDownElementUI element = m_dropDown.addElement(displayName, rarityGemData.Sprite, rarityGemData.Color);
        // cardRarity is this call's own parameter, so each entry's lambda filters on its own
        // rarity.
        element.OnSelect += () => Predicate = x => CardHasRarity(x, cardRarity);
        return element;
    }

    private static bool CardHasRarity (TradingCardAsset tradingCardAsset, CardRarity rarity)
    {
        return tradingCardAsset.CardData.Rarity == rarity;
    }
}
