/*
 * Creates one element view per card modification inside a layout container. Once the opening
 * animation ends, it plays each element's XP visuals in turn, with a fixed pause after each one.
 * SetEvolutiveCard has to run before the open animation finishes, because PlayXp walks the list
 * that it fills.
 */
using Pelnerix.Framework.Helpers.Extensions;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Reward
{
    public class MultipleEvolutiveCardRewardUI : AbstractRewardUI
    {
        [SerializeField]
        private Text m_title;
        [SerializeField]
        private GameObject m_elementPrefab;
        [SerializeField]
        private GameObject m_layoutContainer;
        [SerializeField]
        private float m_playInterval;

        [HideInInspector]
        public UnityEvent OnFirstCardVisibleSound;

        private EvolutiveCardsModifications m_modifications;
        /// <summary>
        /// Filled by SetEvolutiveCard in enumeration order, and PlayXp plays the views in that same
        /// order. Nothing here clears it, so a second SetEvolutiveCard call appends to the earlier
        /// views.
        /// </summary>
        private readonly List<EvolutiveCardElementView> m_elements = new List<EvolutiveCardElementView>();

        public IEnumerator SetEvolutiveCard(EvolutiveCardsModifications modifications)
        {
            m_modifications = modifications;
            foreach (var cardModification in m_modifications)
            {
                GameObject element = Instantiate(m_elementPrefab);
                // Passing false keeps the prefab's local layout values rather than its world
                // position, so the layout container decides where the element sits.
                element.transform.SetParent(m_layoutContainer.transform, false);
                EvolutiveCardElementView view = element.GetComponent<EvolutiveCardElementView>();
                view.Init(cardModification, modifications);
                m_elements.Add(view);
            }

            m_title.text = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.REWARD_EVOLUTIVE_CARD_XP_GAIN_TITLE_GENERIC);
            yield break;
        }

        protected override void _OnOpenAnimationEnd()
        {
            StartCoroutine(PlayXp());
        }

        private IEnumerator PlayXp()
        {
            foreach (var element in m_elements)
            {
                yield return element.ProcessXpVisuals();
                // The pause also follows the last element.
                yield return new WaitForSeconds(m_playInterval);
            }
        }
        
        private void OnFirstCardVisible()
        {
            OnFirstCardVisibleSound.SafeInvoke();
        }
    }
}
