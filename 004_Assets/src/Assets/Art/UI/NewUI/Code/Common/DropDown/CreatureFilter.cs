/*
 * Acts as a card filter driven by one toggle: while it is on, every card passes, and while it is
 * off, cards whose type is Summon are hidden; the tooltip text follows the same on/off state.
 */
using System;
using Assets.Code.Game.UI;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Art.UI.NewUI.Code.Common.DropDown
{
    public class CreatureFilter : CardFiltrer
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
            // Writes the backing field directly and sets the toggle before registering the
            // listener, so this starting state does not run the change handler.
            m_predicate = (card => true);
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
                ? GameSingleton.GetText(i18nTextKey.UI_FILTER_CREATURES)
                : GameSingleton.GetText(i18nTextKey.UI_FILTER_CREATURES_HIDE);
        }

        private void UpdatePredicate()
        {
            // Off means creatures are hidden.
            if (!m_toggle.isOn)
            {
                Predicate = (card => card.CardData.CardType != CardType.Summon);
            }
            else
            {
                Predicate = (card => true);
            }
        }
    }
}
