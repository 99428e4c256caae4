/*
 * Shows the xp an evolutive card gained as an animated progress display. Init copies the previous
 * and current xp, builds up to three preview card views (one per distinct related trading card in
 * the card's level list), scales and highlights the one the player played, and draws the starting
 * state. After Init, Update maps m_animationPercentage every frame to an xp value between previous
 * and current, and from that derives the level texts, the progress bar width and which preview
 * cards are still chained. Play fires the animator's "Play" trigger. ProcessXpVisuals waits until
 * OnPlayAnimationEnd raises onPlayAnimationEnd.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.EvolutiveCards;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Reward
{
    public class EvolutiveCardElementView : MonoBehaviour
    {
        /// <summary>
        /// Half-transparent gray tint put on preview cards while their chains are shown; unlocked
        /// cards get white.
        /// </summary>
        private static readonly Color ALPHA_GRAY = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        
        /// <summary>
        /// Raised only by OnPlayAnimationEnd; ProcessXpVisuals subscribes to it for the length of
        /// one Play.
        /// </summary>
        public event Action onPlayAnimationEnd;
        
        [SerializeField] private GameObject m_firstCard;

        [SerializeField] private GameObject m_secondCard;

        [SerializeField] private GameObject m_secondCardChains;

        [SerializeField] private GameObject m_thirdCard;

        [SerializeField] private GameObject m_thirdCardChains;

        [SerializeField] private Text m_cardName;

        [SerializeField] private Text m_currentLevelText;

        [SerializeField] private Text m_nextLevelText;

        [SerializeField] private Text m_gainedXpText;

        [SerializeField] private Text m_xpText;

        [SerializeField] private Image m_progressBarImage;

        /// <summary>
        /// Fraction of the xp gain to display, from 0 (previous xp) to 1 (current xp); once Init
        /// has run, Update reapplies it every frame, so any change shows on the next frame.
        /// </summary>
        [Range(0, 1)] [SerializeField] private float m_animationPercentage;

        [Header("CardHighlight")] [SerializeField]
        private GameObject m_highlightPrefab;

        [SerializeField] private Vector2 m_highlightDimensions;

        [Header("CardInfo")] [SerializeField] private Vector2 m_cardSize;

        [SerializeField] private float m_playedCardScaleRatio;

        [SerializeField] private float m_otherCardScaleRatio;

        [HideInInspector] public UnityEvent OnUnlockSound;
        
        private Animator m_animator;
        private EvolutiveCardsModifications m_modifications;
        /// <summary>
        /// Full bar width measured once in Awake; SetProgressPercentage scales the bar between the
        /// sprite borders and this width.
        /// </summary>
        private int m_progressBarImageTotalWidth;
        /// <summary>
        /// Stays false until Init has set the data and card views, so Update does nothing before
        /// that.
        /// </summary>
        private bool m_init;
        private EvolutiveCardAsset m_data;
        private int m_currentXp;
        private int m_previousXp;
        /// <summary>
        /// Computed level below which the second card stays chained; set by InitCards from the
        /// level entry that first uses that card.
        /// </summary>
        private int m_secondCardLevelUnlock;
        private CardView m_secondCardView;
        private int m_thirdCardLevelUnlock;
        private CardView m_thirdCardView;

        private void Awake()
        {
            if (m_progressBarImage)
            {
                RectTransform progress = m_progressBarImage.GetComponent<RectTransform>();
                // A pivot of (0, 0.5) anchors the bar at its left edge, so changing the width in
                // SetProgressPercentage grows the bar to the right only.
                progress.pivot = Vector2.up * .5f;
                m_progressBarImageTotalWidth = (int) progress.rect.width;
            }

            m_animator = GetComponent<Animator>();
        }

        private void Update()
        {
            if (!m_init)
                return;

            SetAnimationPercentage(m_animationPercentage);
        }

        public void Play()
        {
            if (m_animator)
            {
                m_animator.SetTrigger("Play");
            }
        }

        /// <summary>
        /// This is the only place onPlayAnimationEnd is raised, so ProcessXpVisuals keeps waiting
        /// until something calls it.
        /// </summary>
        public void OnPlayAnimationEnd()
        {
            onPlayAnimationEnd.SafeInvoke();
        }

        /// <summary>
        /// Plays the xp animation and waits for its end event. Without an animator nothing plays,
        /// so there is nothing to wait for.
        /// </summary>
        public IEnumerator ProcessXpVisuals()
        {
            if (!m_animator)
                yield break;

            // The handler sets a local flag that the loop checks once per frame; it is removed
            // afterwards so repeated calls do not pile up handlers.
            bool ended = false;
            Action onEnd = () => ended = true;
            onPlayAnimationEnd += onEnd;
            Play();
            while (!ended)
                yield return null;
            onPlayAnimationEnd -= onEnd;
        }

        public void Init(EvolutiveCardModification modification, EvolutiveCardsModifications modifications)
        {
            m_data = modification.Card.Data;
            m_modifications = modifications;
            m_previousXp = modification.PreviousXp;
            m_currentXp = modification.Card.m_xp;

            if (m_cardName)
            {
                m_cardName.text = m_data.DisplayedName();
            }

            // InitCards must run before SetAnimationPercentage(0), because SetValues reads the
            // card views and unlock levels it sets; m_init is set last so Update only starts after
            // both.
            InitCards();
            InitXpText();
            
            SetAnimationPercentage(0);

            m_init = true;
        }

        /// <summary>
        /// Levels are zero-based and shown one higher, so level 2 is shown as "3". A negative
        /// nextLevel marks the level cap and clears the next-level and xp texts.
        /// </summary>
        private void SetValues(int level, int nextLevel, int xp, float progress)
        {
            if (m_currentLevelText)
            {
                m_currentLevelText.text = level >= 0
                    ? GameSingleton.GetText(i18nTextKey.REWARD_LEVEL_SHORT, (level + 1).ToString(CultureInfo.InvariantCulture))
                    : string.Empty;
            }

            if (m_nextLevelText)
            {
                m_nextLevelText.text = nextLevel >= 0
                    ? GameSingleton.GetText(i18nTextKey.REWARD_LEVEL_SHORT, (nextLevel + 1).ToString(CultureInfo.InvariantCulture))
                    : string.Empty;
            }
            
            if (m_xpText)
            {
                // Shows the total displayed xp over the threshold of the next level. For example,
                // 150 xp with a next-level threshold of 200 shows "150/200".
                m_xpText.text = nextLevel >= 0
                    ? xp.ToString(CultureInfo.InvariantCulture) + "/" +
                      EvolutiveCardsHelper.GetXpForLevel(nextLevel)
                    : string.Empty;
            }

            // A card view stays null when the level list has fewer distinct cards, and its chain
            // check is skipped.
            if (m_secondCardView != null)
                CheckCardUnlock(m_secondCardChains, m_secondCardView, level, m_secondCardLevelUnlock);
            if (m_thirdCardView != null)
                CheckCardUnlock(m_thirdCardChains, m_thirdCardView, level, m_thirdCardLevelUnlock);


            SetProgressPercentage(progress);
        }

        /// <summary>
        /// Chains show while level &lt; levelUnlock. The sound plays whenever the chain's active
        /// state changes, in either direction. That includes the first call from Init if the
        /// prefab's starting state differs from the computed one.
        /// </summary>
        private void CheckCardUnlock(GameObject chainObject, CardView cardView, int level, int levelUnlock)
        {
            bool isChainObjectActive = chainObject.activeSelf;
            bool isChainActive = level < levelUnlock;
            
            chainObject.gameObject.SetActive(isChainActive);
            cardView.SetColor(isChainActive ? ALPHA_GRAY : Color.white);
            
            if (isChainActive != isChainObjectActive)
            {
                OnUnlockSound.SafeInvoke();
            }
        }

        private void InitXpText()
        {
            if (m_gainedXpText)
            {
                // Shows the gained xp as current minus previous, as passed to the REWARD_XP_GAIN
                // text.
                m_gainedXpText.text =
                    GameSingleton.GetText(i18nTextKey.REWARD_XP_GAIN, m_currentXp - m_previousXp);
            }
        }

        /// <summary>
        /// Walks the levels and adds a card only when it differs from the previous entry's card, so
        /// a run of levels sharing one card counts once. A card that comes back after a different
        /// one is added again, but only the first three entries get views. The unlock value is the
        /// introducing entry's Level minus one. If card B first appears at Level 3, the value is 2,
        /// so B stays chained at computed levels 0 and 1.
        /// </summary>
        private void InitCards()
        {
            TradingCardId? previousCardId = null;
            
            List<TradingCardId> previewCards = new List<TradingCardId>();
            foreach (EvolutiveCardLevelData levelData in m_data.Data.Levels)
            {
                if(previousCardId.HasValue && previousCardId == levelData.RelatedTradingCardId)
                    continue;

                previousCardId = levelData.RelatedTradingCardId;
                previewCards.Add(levelData.RelatedTradingCardId);

                if (previewCards.Count == 2)
                {
                    m_secondCardLevelUnlock = levelData.Level - 1;
                }

                if (previewCards.Count == 3)
                {
                    m_thirdCardLevelUnlock = levelData.Level - 1;
                }
            }

            // Index of the first preview card the player played, according to the modifications;
            // it stays 0 when none was played.
            int centerIndex = 0;
            for (int i = 0, len = previewCards.Count; i < len; i++)
            {
                if (m_modifications.HasPlayedCard(previewCards[i]))
                {
                    centerIndex = i;
                    break;
                }
            }

            if (previewCards.Count >= 1)
            {
                CardView firstCardView = GetCard(GameSingleton.Instance.GetTradingCard(previewCards[0]));
                RectTransform firstCardRect = firstCardView.GetComponent<RectTransform>();
                firstCardRect.SetParent(m_firstCard.transform, false);
                firstCardRect.sizeDelta = m_cardSize;
                firstCardRect.anchoredPosition = Vector3.zero;

                // The first card needs at least one level entry; the second and third card views
                // stay null when there are fewer, and their unlock check is then skipped.
                m_firstCard.transform.localScale = Vector3.one * (centerIndex == 0 ? m_playedCardScaleRatio : m_otherCardScaleRatio);

                firstCardView.SetHighlightAlpha(centerIndex == 0 ? 1 : 0);
            }

            if (previewCards.Count >= 2)
            {
                m_secondCardView = GetCard(GameSingleton.Instance.GetTradingCard(previewCards[1]));
                RectTransform secondCardRect = m_secondCardView.GetComponent<RectTransform>();
                secondCardRect.SetParent(m_secondCard.transform, false);
                secondCardRect.sizeDelta = m_cardSize;
                secondCardRect.anchoredPosition = Vector3.zero;

                // Cards other than the played one are moved to the front of their parent's sibling
                // list, so later siblings draw over them in the UI.
                m_secondCard.transform.localScale = Vector3.one * (centerIndex == 1 ? m_playedCardScaleRatio : m_otherCardScaleRatio);
                if (centerIndex != 1)
                {
                    m_secondCard.transform.parent.SetAsFirstSibling();
                }

                m_secondCardView.SetHighlightAlpha(centerIndex == 1 ? 1 : 0);
            }

            if (previewCards.Count >= 3)
            {
                m_thirdCardView = GetCard(GameSingleton.Instance.GetTradingCard(previewCards[2]));
                RectTransform thirdCardRect = m_thirdCardView.GetComponent<RectTransform>();
                thirdCardRect.SetParent(m_thirdCard.transform, false);
                thirdCardRect.sizeDelta = m_cardSize;
                thirdCardRect.anchoredPosition = Vector3.zero;

                m_thirdCard.transform.localScale = Vector3.one * (centerIndex == 2 ? m_playedCardScaleRatio : m_otherCardScaleRatio);
                if (centerIndex != 2)
                {
                    m_thirdCard.transform.parent.SetAsFirstSibling();
                }

                m_thirdCardView.SetHighlightAlpha(centerIndex == 2 ? 1 : 0);
            }

            if (m_highlightPrefab)
            {
                //add highlight
                Transform parent;
                // The highlight goes under the played card's parent as its first sibling, so it
                // draws behind the card. Any centerIndex other than 0 or 1 uses the third card's
                // parent.
                if (centerIndex == 0) parent = m_firstCard.transform.parent;
                else if (centerIndex == 1) parent = m_secondCard.transform.parent;
                else parent = m_thirdCard.transform.parent;

                GameObject highlight = Instantiate(m_highlightPrefab);
                RectTransform highlightRect = highlight.GetComponent<RectTransform>();
                highlightRect.sizeDelta = m_highlightDimensions;
                highlight.transform.SetParent(parent, false);
                highlight.transform.SetAsFirstSibling();
            }
        }

        private void SetProgressPercentage(float percentage)
        {
            if (!m_progressBarImage)
                return;

            // The border components w and x are summed and kept as the bar's minimum width. With a
            // 400 width, 40 of border and 0.5 progress, the width is (400 − 40) × 0.5 + 40 = 220.
            Vector4 progressBorder = m_progressBarImage.sprite.border;
            float progressBorderSize = progressBorder.w + progressBorder.x;

            float progress = (m_progressBarImageTotalWidth - progressBorderSize) * percentage + progressBorderSize;

            RectTransform progressRect = m_progressBarImage.GetComponent<RectTransform>();
            progressRect.sizeDelta = new Vector2(progress, progressRect.sizeDelta.y);
        }

        private static CardView GetCard(TradingCardAsset card)
        {
            // Each preview is a fresh card view built by the prefab factory from a new
            // CardInstance with 0 as its first argument.
            return OmgMain.PrefabFactory.CreateCardView(new CardInstance(0, card));
        }
        
        private void SetAnimationPercentage(float percentage)
        {
            // Linearly interpolates the xp and truncates it toward zero: previous 100, current 300
            // and 0.25 give 150.
            int displayedXp = (int) (m_previousXp + ((m_currentXp - m_previousXp) * percentage));
            int level = EvolutiveCardsHelper.GetLevelAtXp(displayedXp);
            int nextLevel = -1;
            float currentProgressPercentage = 0;

            // Below level 8, progress is the share of the current level's span that has been
            // reached. With thresholds 100 and 200, 150 xp gives 0.5. From level 8 up, nextLevel
            // stays −1 and progress stays 0.
            if (level < 8)
            {
                nextLevel = level + 1;
                int xp = EvolutiveCardsHelper.GetXpForLevel(level);
                int nextXp = EvolutiveCardsHelper.GetXpForLevel(nextLevel);
                currentProgressPercentage = (float) (displayedXp - xp) / (nextXp - xp);
            }

            SetValues(level, nextLevel, displayedXp, currentProgressPercentage);
        }
    }
}
