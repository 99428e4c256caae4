/*
 * Shows an evolutive card's levels and the player's experience on it. SetInfo runs a one-time
 * setup, then reads the player's XP for the card, using 0 when the profile has no entry. It then
 * shows either the simple or the multiple levels view and fills that view, giving GetSprite as its
 * sprite lookup for offering types. SetXp then marks the reached level and sizes the progress bar
 * across eight equal segments. Clicks from both levels views go to the abstract OnCardClick and
 * OnOfferingClick handlers, while DoOnCardClick and DoOnOfferingClick raise the public events.
 */
using System;
using System.Globalization;
using Assets.Code.Game.EvolutiveCards;
using Assets.Code.Game.Offerings;
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Collection.EvolutiveCard
{
    public abstract class AbstractEvolutiveDetailsCardView : AnimatedMenu
    {

        [SerializeField]
        protected Image m_evolutiveCardProgressBar;

        [SerializeField]
        protected Text m_evolutiveCardProgressText;

        [SerializeField]
        private EvolutiveCardLevels m_simpleEvolutiveCardLevels;

        [SerializeField]
        private EvolutiveCardLevels m_multipleEvolutiveCardLevels;

        [Header("Offering Sprites")]
        [SerializeField]
        private Sprite m_bookSprite;

        [SerializeField]
        private Sprite m_videoSprite;

        [SerializeField]
        private Sprite m_treasureSprite;

        [SerializeField]
        private Sprite m_puzzleSprite;

        [SerializeField]
        private Sprite m_eliacubeSprite;

        [SerializeField]
        private Sprite m_storySprite;

        /// <summary>
        /// Whichever of the two levels views InitLevels last activated; SetXp writes to it, so
        /// SetInfo must run before SetXp is called.
        /// </summary>
        private EvolutiveCardLevels m_currentLevels;

        public event Action<TradingCardId> onCardClick;

        public event Action<OfferingId> onOfferingId;

        protected abstract void OnCardClick(TradingCardId card);

        protected abstract void OnOfferingClick(OfferingId card);

        /// <summary>
        /// Full width of the bar as laid out, read once before any resizing; SetXp scales widths
        /// from it.
        /// </summary>
        private int m_progressBarImageTotalWidth;

        private bool m_init;
        
        /// <summary>
        /// Any type without a case here yields null, so callers get no sprite for it.
        /// </summary>
        public Sprite GetSprite(OfferingType type)
        {
            switch (type)
            {
                case OfferingType.Book:
                    return m_bookSprite;
                case OfferingType.Eliacube:
                    return m_eliacubeSprite;
                case OfferingType.Puzzle:
                    return m_puzzleSprite;
                case OfferingType.Story:
                    return m_storySprite;
                case OfferingType.Treasure:
                    return m_treasureSprite;
                case OfferingType.Video:
                    return m_videoSprite;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Guarded by m_init so the click handlers are attached only once, however often SetInfo is
        /// called. Both levels views are wired even though only one is shown at a time.
        /// </summary>
        private void InitUI()
        {
            if (this.m_init)
            {
                return;
            }

            m_simpleEvolutiveCardLevels.onCardClick += OnCardClick;
            m_simpleEvolutiveCardLevels.onOfferingId += OnOfferingClick;

            m_multipleEvolutiveCardLevels.onCardClick += OnCardClick;
            m_multipleEvolutiveCardLevels.onOfferingId += OnOfferingClick;

            if (m_evolutiveCardProgressBar)
            {
                var imageRectTransform = m_evolutiveCardProgressBar.GetComponent<RectTransform>();
                // A pivot of (0, 0.5) anchors the left edge, so changing the width in SetXp grows
                // or shrinks the bar to the right only.
                imageRectTransform.pivot = Vector2.up * 0.5f;
                this.m_progressBarImageTotalWidth = (int)imageRectTransform.rect.width;
            }

            this.m_init = true;
        }

        /// <summary>
        /// Exactly one of the two views stays active.
        /// </summary>
        private void InitLevels(bool simple)
        {
            m_multipleEvolutiveCardLevels.gameObject.SetActive(!simple);
            m_simpleEvolutiveCardLevels.gameObject.SetActive(simple);
            m_currentLevels = simple ? m_simpleEvolutiveCardLevels : m_multipleEvolutiveCardLevels;
        }
        
        public virtual void SetInfo(EvolutiveCardAsset card, bool simple)
        {
            InitUI();
            var playerCard = OmgMain.PlayerProfile.GetEvolutiveCard(card.Data.Id);
            var actualXp = playerCard != null ? playerCard.m_xp : 0;
            InitLevels(simple);
            this.m_currentLevels.SetInfo(card, this.GetSprite);
            this.SetXp(actualXp);
        }

        /// <summary>
        /// A negative XP gives level -1, which is passed on to the levels view as is and clamped to
        /// 0 only for the bar math.
        /// </summary>
        protected void SetXp(int actualXp)
        {
            var level = actualXp >= 0 ? EvolutiveCardsHelper.GetLevelAtXp(actualXp) : -1;
            this.m_currentLevels.SetLevel(level);

            var safeLevel = Math.Max(0, level);
            var safeXp = Math.Max(0, actualXp);
            var progress = 0.0f;
            var progressBarOffset = 1.0f/8;

            // Below level 8, progress is the fraction of the way from the current level's XP
            // threshold to the next. At level 8 or above it stays 0, so the bar fills to (8 + 0) /
            // 8 = 1.
            if (safeLevel < 8)
            {
                var nextLevel = safeLevel + 1;
                var currentLevelXpNeeded = EvolutiveCardsHelper.GetXpForLevel(safeLevel);
                var nextLevelXpNeeded = EvolutiveCardsHelper.GetXpForLevel(nextLevel);
                progress = (float) (safeXp - currentLevelXpNeeded)/(nextLevelXpNeeded - currentLevelXpNeeded);
            }

            // Each level is one eighth of the bar. For example, level 2 and halfway to level 3
            // gives (2 + 0.5) / 8 = 0.3125 of the total width.
            var actualProgress = (safeLevel + progress)*progressBarOffset;

            if (m_evolutiveCardProgressBar)
            {
                var spriteBorder = this.m_evolutiveCardProgressBar.sprite.border;
                // The left plus right sprite borders give the smallest width a sliced image can
                // draw without its ends overlapping.
                var minWidth = spriteBorder.w + spriteBorder.x;
                var progressBarWidth = Math.Max(this.m_progressBarImageTotalWidth*actualProgress, minWidth);
                var imageRectTransform = m_evolutiveCardProgressBar.GetComponent<RectTransform>();
                imageRectTransform.sizeDelta = new Vector2(progressBarWidth, imageRectTransform.sizeDelta.y);
                // With zero progress the bar is hidden, since the minimum width would still show a
                // stub.
                m_evolutiveCardProgressBar.gameObject.SetActive(!Mathf.Approximately(actualProgress, 0));

                // The label shows current XP against the XP needed for level 8, not for the next
                // level.
                m_evolutiveCardProgressText.text = safeXp.ToString(CultureInfo.InvariantCulture) + "/" +
                                                   EvolutiveCardsHelper.GetXpForLevel(8);
            }
        }

        protected void DoOnCardClick(TradingCardId card)
        {
            this.onCardClick.SafeInvoke(card);
        }

        protected void DoOnOfferingClick(OfferingId card)
        {
            this.onOfferingId.SafeInvoke(card);
        }
    }
}
