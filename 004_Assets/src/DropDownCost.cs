/*
 * Builds a cost filter dropdown with an all entry keyed -1, exact-cost entries keyed 0 to 6 and a
 * 7+ entry keyed 7; selecting an entry sets Predicate to that entry's test.
 */
using System;
using System.Collections.Generic;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.UI.Common.DropDown;
using Pelnerix.Framework.i18n;
using UnityEngine;

[RequireComponent(typeof (DropDownUI))]
public class DropDownCost : CardFiltrer
{
    protected DropDownUI m_dropDown;

    private readonly Dictionary<int, DropDownElementUI> m_elements = new Dictionary<int, DropDownElementUI>();

    public void SelectDefault()
    {
        DropDownElementUI element;
        if (m_elements.TryGetValue(-1, out element))
        {
            element.Select();
        }
    }

    public void Select(int value)
    {
        // Only the keys created in Awake match, so Select(9) does nothing rather than choosing 7+.
        DropDownElementUI element;
        if (m_elements.TryGetValue(value, out element))
        {
            element.Select();
        }
    }

    private void Awake()
    {
        m_predicate = (c => c.CardData.CostAP >= 0);

        m_dropDown = GetComponent<DropDownUI>();
        m_dropDown.clearElements();

        m_elements[-1] = AddCostEntry(GameSingleton.GetText(i18nTextKey.UI_FILTER_ALL), (c => true));
        for (int i = 0; i < 7; i++)
        {
            // Copies the loop variable because the lambda captures it; without the copy, every
            // entry would test against the value left after the loop ends, 7.
            int tempI = i;
            m_elements[i] = AddCostEntry(i.ToString(), (c => c.CardData.CostAP == tempI));
        }

        m_elements[7] = AddCostEntry("7+", (c => c.CardData.CostAP >= 7));
    }

    private DropDownElementUI AddCostEntry(string name, CardFilterPredicate predicate)
    {
        var element = m_dropDown.addElement(name, null);
        element.OnSelect += () => Predicate = predicate;
        return element;
    }
}
