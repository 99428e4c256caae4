using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
///     Script that manage DropDownList of gods.
/// </summary>
[RequireComponent(typeof(DropDownUI))]
public class DropDownGod : CardFiltrer
{
    /// <summary>
    ///     Elements classed by gods
    /// </summary>
    private readonly Dictionary<God, DropDownElementUI> m_elementsByGod = new Dictionary<God, DropDownElementUI>();

    /// <summary>
    ///     Managed dropDown
    /// </summary>
    protected DropDownUI m_dropDown;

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

    public void SelectGod(God god)
    {
        DropDownElementUI element;
        if (m_elementsByGod.TryGetValue(god, out element))
        {
            element.Select();
        }
    }

    /// <summary>
    /// Can run before Awake, hence the lazy lookup. Each call rebuilds both the list and the map
    /// from scratch.
    /// </summary>
    public void setGods(God[] godAvailable)
    {
        if (m_dropDown == null)
        {
            m_dropDown = GetComponent<DropDownUI>();
        }

        // "All" means the given gods plus neutral cards, so with an empty array only neutral cards
        // pass. The array is captured, not copied.
        CardFilterPredicate anyGodFilter = x => godAvailable.Contains(x.CardData.GodType) || IsCardForGod(x, God.None);
        m_predicate = anyGodFilter;

        m_dropDown.clearElements();
        m_elementsByGod.Clear();
        
        m_defaultSelection = m_dropDown.addElement(GameSingleton.GetText(i18nTextKey.UI_FILTER_ALL_CARDS));
        m_defaultSelection.OnSelect += () => Predicate = anyGodFilter;
        DropDownElementUI neutralCards = m_dropDown.addElement(GameSingleton.GetText(i18nTextKey.UI_FILTER_NEUTRALS_CARDS));
        neutralCards.OnSelect += () => Predicate = x => IsCardForGod(x, God.None);
        // God.None keys the neutral entry, so SelectGod(God.None) picks neutral cards. "All cards"
        // is only reached through SelectDefault.
        m_elementsByGod[God.None] = neutralCards;

        // God.None is skipped because it already has the neutral entry above.
        God[] godsWithoutNone = godAvailable.Where(g => g != God.None).ToArray();

        for (var i = 0; i < godsWithoutNone.Length; ++i)
        {
            God god = godsWithoutNone[i];

            Sprite logo = GameSingleton.Instance.GodUIAssetDictionnary.GetCommonAsset(god, GodCommonUIAssetType.DeckSelection);

            DropDownElementUI element = m_dropDown.addElement(i18n.DisplayedText(god), logo);
            element.OnSelect += () => Predicate = x => IsCardForGod(x, god);
            m_elementsByGod[god] = element;
        }
    }

    private static bool IsCardForGod(TradingCardAsset tradingCardAsset, God god)
    {
        return tradingCardAsset.CardData.GodType == god;
    }
}
