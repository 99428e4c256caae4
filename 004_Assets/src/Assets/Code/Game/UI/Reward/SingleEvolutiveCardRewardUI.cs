/*
 * Shows the experience page for a single evolutive card: SetEvolutiveCard hands the card view the
 * first modification and the whole set, and writes a title holding that card's displayed name. The
 * view's animation starts only once the window's opening animation has ended.
 */
using System.Collections;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Reward
{
    /// <summary>
    /// Class managing the visual display of evolutive cards using the card display raw.
    /// </summary>
    public class SingleEvolutiveCardRewardUI : AbstractRewardUI
    {
        [SerializeField]
        private EvolutiveCardElementView m_evolutiveCardView;

        [SerializeField]
        private Text m_title;

        #region Sounds

        /// <summary>
        ///     Raised to play the card put sound.
        /// </summary>
        [HideInInspector]
        public UnityEvent OnFirstCardVisibleSound;

        #endregion
        
        #region Init

        /// <summary>
        /// RewardUI picks this page only when exactly one modification is present, so the first
        /// entry is the card the title names. The method yields nothing, so callers waiting on it
        /// resume at once.
        /// </summary>
        public IEnumerator SetEvolutiveCard(EvolutiveCardsModifications modifications)
        {
            EvolutiveCardModification modification = modifications.FirstOrDefault();
            m_evolutiveCardView.Init(modification, modifications);
            m_title.text = GameSingleton.GetText(i18nTextKey.REWARD_EVOLUTIVE_CARD_XP_GAIN_TITLE, i18n.DisplayedName(modification.Card.Data));
            yield break;
        }

        /// <summary>
        /// The card view plays here rather than in SetEvolutiveCard, so its animation does not run
        /// while the page is still opening.
        /// </summary>
        protected override void _OnOpenAnimationEnd()
        {
            m_evolutiveCardView.Play();
        }


        /// <summary>
        /// Forwards to OnFirstCardVisibleSound so the card put sound is raised from one place.
        /// </summary>
        private void OnFirstCardVisible()
        {
            OnFirstCardVisibleSound.SafeInvoke();
        }
        #endregion
    }
}
