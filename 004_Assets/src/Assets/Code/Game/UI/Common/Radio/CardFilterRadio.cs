/*
 * Wraps a Toggle as one option of a card filter, holding a predicate that accepts every card by
 * default. It asks its CardFilterRadioGroup to recompute whenever the predicate is replaced or the
 * toggle changes. The group may call SetRadioGroup before or after Awake, so both Init and
 * SetRadioGroup attach the toggle to the group's ToggleGroup once the other half is present.
 */
using Assets.Code.Game.Datas.Cards;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Common.Radio
{
    [RequireComponent(typeof(Toggle))]
    public class CardFilterRadio : MonoBehaviour
    {
        public CardFilterPredicate Predicate
        {
            get
            {
                return m_predicate;
            }
            set
            {
                m_predicate = value;
                UpdateParent();
            }
        }

        protected CardFilterPredicate m_predicate;
        CardFilterRadioGroup m_radioGroup;
        Toggle m_toggle;

        void Awake()
        {
            Init();
        }

        protected virtual void Init()
        {
            // Subclasses override Init, call this base version, then replace this accept-all
            // predicate with their own.
            m_predicate = card => true;
            m_toggle = GetComponent<Toggle>();
            if (m_radioGroup)
            {
                m_toggle.group = m_radioGroup.Group;
            }
            // Fires on both switching on and switching off, so the group sees deselection too.
            m_toggle.onValueChanged.AddListener(arg0 => UpdateParent());
        }

        void UpdateParent()
        {
            if (m_radioGroup != null)
            {
                m_radioGroup.UpdateFilter();
            }
        }

        public bool IsSelected
        {
            get
            {
                // False before Awake has fetched the toggle, so the group treats such a radio as
                // unselected.
                return (bool)m_toggle && m_toggle.isOn;
            }
        }

        public void SetRadioGroup(CardFilterRadioGroup group)
        {
            m_radioGroup = group;
            if (m_toggle)
            {
                m_toggle.group = group.Group;
            }
        }
    }
}
