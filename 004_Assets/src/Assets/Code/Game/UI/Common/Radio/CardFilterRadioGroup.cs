/*
 * Turns a set of CardFilterRadio options into one card filter. The inherited m_predicate becomes
 * the predicate of the first selected radio, or accept-all when none is selected or its predicate
 * is null. Awake links every serialized radio to the shared ToggleGroup, then computes the filter
 * once. Later radio changes call UpdateFilter, which raises OnFilterChange only when the selected
 * index changes.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Game.Datas.Cards;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Common.Radio
{
    [RequireComponent(typeof(ToggleGroup))]
    public class CardFilterRadioGroup : CardFiltrer
    {
        public ToggleGroup Group
        {
            get
            {
                return m_group;
            }
        }

        [SerializeField]
        private bool m_allowSwitchOff = true;
        [SerializeField]
        private CardFilterRadio[] m_radios;
        ToggleGroup m_group;
        bool m_propagateEvents;
        /// <summary>
        /// -1 means no radio is selected; UpdateFilter compares against it to decide whether to
        /// notify.
        /// </summary>
        int m_selectedRadioIndex = -1;

        static readonly CardFilterPredicate defaultPredicate = card => true;

        void Awake()
        {
            m_predicate = defaultPredicate;
            m_group = GetComponent<ToggleGroup>();
            m_group.allowSwitchOff = m_allowSwitchOff;
            // Keeps UpdateFilter a no-op while radios are linked, so the filter is computed once,
            // after the loop.
            m_propagateEvents = false;
            for (int i = 0, l = m_radios.Length; i < l; i++)
            {
                CardFilterRadio card = m_radios[i];
                card.SetRadioGroup(this);
            }
            m_propagateEvents = true;
            UpdateFilter();
        }

        public void UpdateFilter()
        {
            if (!m_propagateEvents)
            {
                return;
            }
            
            CardFilterRadio selectedRadio = null;
            int selectedRadioIndex = -1;
            for (int i = 0, l = m_radios.Length; i < l; i++)
            {
                CardFilterRadio card = m_radios[i];
                if (card.IsSelected)
                {
                    selectedRadio = card;
                    selectedRadioIndex = i;
                    break;
                }
            }

            if (selectedRadio != null && selectedRadio.Predicate != null)
            {
                m_predicate = selectedRadio.Predicate;
            }
            else
            {
                m_predicate = defaultPredicate;
            }

            // Only the index is compared, so replacing the predicate of the radio that is already
            // selected updates m_predicate without raising OnFilterChange. For example, the first
            // call with radio 2 on moves the index from -1 to 2 and notifies.
            if (selectedRadioIndex != m_selectedRadioIndex)
            {
                m_selectedRadioIndex = selectedRadioIndex;
                OnFilterChange.SafeInvoke(m_predicate);
            }
        }
    }
}
