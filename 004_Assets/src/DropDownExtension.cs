/*
 * Fills the required DropDownUI in Awake with an "all extensions" entry, then one entry per
 * extension in sorted order, and records each entry by ExtensionId. Selecting an entry replaces
 * the inherited Predicate. The first entry's predicate accepts every card, and each other entry's
 * accepts only cards whose data carries that extension's id. SelectDefault and Select look entries
 * up in that map, so they only take effect after Awake has built it.
 */
using System.Collections.Generic;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.Datas.Customisation;
using com.pelnerix.omg.data;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
///     Script that manage DropDownList of card extensions.
/// </summary>
[RequireComponent(typeof(DropDownUI))]
public class DropDownExtension : CardFiltrer
{
    /// <summary>
    ///     Elements
    /// </summary>
    private readonly Dictionary<ExtensionId, DropDownElementUI> m_elements = new Dictionary<ExtensionId, DropDownElementUI>();

    /// <summary>
    ///     Managed dropDown
    /// </summary>
    protected DropDownUI m_dropDown;

    /// <summary>
    ///     Select the default element of the dropDown : all cards.
    /// </summary>
    public void SelectDefault()
    {
        DropDownElementUI element;
        // ExtensionId 0 is the key Awake gives the "all" entry, so nothing happens if Awake has
        // not run yet.
        if (m_elements.TryGetValue(new ExtensionId(0), out element))
        {
            element.Select(); //Default element "all" is the first one.
        }
    }

    public void Select(int value)
    {
        DropDownElementUI element;
        // The int is cast to uint, so a negative value such as -1 wraps to 4294967295, and if no
        // entry has that id nothing is selected.
        if (m_elements.TryGetValue(new ExtensionId((uint)value), out element))
        {
            element.Select();
        }
    }

    [UsedImplicitly]
    void Awake()
    {
        m_dropDown = GetComponent<DropDownUI>();
        
        CardFilterPredicate allExtensionPredicate = _ => true;
        // Cards pass unfiltered until an entry is chosen, and the field is set directly rather
        // than through Predicate.
        m_predicate = allExtensionPredicate;
        
        m_dropDown.clearElements();
        DropDownElementUI getAllExtensions = m_dropDown.addElement(GameSingleton.GetText(i18nTextKey.UI_FILTER_ALL_EXTENSIONS));
        getAllExtensions.OnSelect += () => Predicate = allExtensionPredicate;
        m_elements[new ExtensionId(0)] = getAllExtensions;

        IList<ExtensionAsset> sortedExtension = GameSingleton.Instance.ExtensionsDictionary.GetSortedExtensions();
        for (var i = 0; i < sortedExtension.Count; ++i)
        {
            ExtensionId id = sortedExtension[i].Id;
            DropDownElementUI element = m_dropDown.addElement(i18n.DisplayedExtensionName(id));
            // id is declared inside the loop, so each lambda keeps its own extension id instead of
            // sharing the last one.
            element.OnSelect += () => { Predicate =  x => x.Data.ExtensionId == id; };
            m_elements[id] = element;
        }
    }
}
