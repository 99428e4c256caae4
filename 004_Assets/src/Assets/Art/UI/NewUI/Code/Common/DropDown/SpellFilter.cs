/*
 * Filters cards with a single toggle: on lets every card through, and off keeps only cards whose
 * type is not Spell. The tooltip names the current choice. Each change of the toggle rebuilds the
 * predicate first and then the tooltip.
 */
using System;
using Assets.Code.Game.UI;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Art.UI.NewUI.Code.Common.DropDown
{
    /// <summary>
    /// Toggle beside CreatureFilter: off hides the spells.
    /// </summary>
    public class SpellFilter : CardFiltrer
    {
        [SerializeField]
        private Toggle m_toggle;

        [SerializeField]
        private UITooltip m_tooltip;

        public bool IsOn
        {
            get { return m_toggle.isOn; }
            set { m_toggle.isOn = value; }
        }

        private void Awake()
        {
            m_predicate = (card => true);
            // This is set before the listener is added below, so this start value runs no
            // listener, and the accept-all predicate above stays until the user changes the
            // toggle.
            m_toggle.isOn = true;
            UpdateTooltip();

            m_toggle.onValueChanged.AddListener(
                arg0 =>
                {
                    UpdatePredicate();
                    UpdateTooltip();
                });
        }

        private void UpdateTooltip()
        {
            m_tooltip.Text = IsOn
                ? GameSingleton.GetText(i18nTextKey.UI_FILTER_SPELLS)
                : GameSingleton.GetText(i18nTextKey.UI_FILTER_SPELLS_HIDE);
        }

        private void UpdatePredicate()
        {
            if (!m_toggle.isOn)
            {
                // Cards are told apart only by CardData.CardType, so any card that is not a Spell
                // passes while the toggle is off.
                Predicate = (card => card.CardData.CardType != CardType.Spell);
            }
            else
            {
                Predicate = (card => true);
            }
        }
    }
}
