/*
 * Asks the player to confirm recycling a card, and adds up the value of surplus cards across the
 * collection. Open resets the buttons and progress bar, turns the timer on only for Krosmic cards,
 * and lists custom decks that would lose a copy. Without the timer, Confirm runs at once. With the
 * timer, the bar grows and then drains over four seconds before Confirm runs, and Cancel stays
 * usable the whole time. RecycleHelper sums, per rarity, the selling price of each copy beyond the
 * per-deck maximum.
 */
using System;
using System.Linq;
using System.Text;
using Assets.Code.Core.Extensions;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Pelnerix.Framework.i18n;
using Pelnerix.Framework.Helpers.Extensions;

namespace Assets.Code.Game.UI.Collection {
    public class RecycleConfirmationUI : AnimatedMenu {
        [SerializeField] private Text m_description;
        [SerializeField] private Text m_modifiedDecksText;
        [SerializeField] private GameObject m_modifiedDecksContainer;
        [SerializeField] private Button m_confirm;
        [SerializeField] private Button m_cancel;
        [SerializeField] protected Image m_progressBar;
        [SerializeField] protected LayoutElement m_progressBarLayoutElement;

        [HeaderAttribute("Audio")]
        [SerializeField] public FMODAsset m_openSoundStandard;
	    [HideInInspector] public UnityEvent OnConfirmSound;

        /// <summary>
        /// Replaced on every Open and invoked by Confirm just before closing.
        /// </summary>
        private Action m_onConfirm;
        private bool m_useTimer;
        private float m_progressBarImageTotalHeight;
        private int m_progressBarImageTotalWidth;
        /// <summary>
        /// Makes InitUI measure only once, on the first Open, before Open has ever collapsed the
        /// bar to height 0.
        /// </summary>
        private bool m_init;

        protected override void Awake() {
            base.Awake();

            m_confirm.onClick.AddListener(OnConfirmClick);
            m_cancel.onClick.AddListener(OnCancelClick);
        }

        private void InitUI() {
            if (m_init) {
                return;
            }

            if(m_progressBar)
            {
                RectTransform progressBarRectTransform = m_progressBar.GetComponent<RectTransform>();
                // A pivot of (0, 0.5) anchors the bar at its left edge, so width changes in
                // SetPercentage shrink it toward that edge.
                progressBarRectTransform.pivot = Vector2.up * 0.5f;
                m_progressBarImageTotalWidth = (int)progressBarRectTransform.rect.width;
                // Read before Open zeroes preferredHeight; otherwise the grow tween in
                // OnConfirmClick would target 0.
                m_progressBarImageTotalHeight = m_progressBarLayoutElement.preferredHeight;
            }

            m_init = true;
        }

        public void Open(TradingCardAsset card, Action onConfirm) {
            InitUI();

            m_onConfirm = onConfirm;

            m_confirm.interactable = true;
            m_cancel.interactable = true;

            m_progressBarLayoutElement.gameObject.SetActive(false);
            m_progressBarLayoutElement.preferredHeight = 0;

            m_useTimer = card.CardData.Rarity == CardRarity.Krosmic;

            m_description.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_SELL);
            
            int cardCount = OmgMain.PlayerProfile.GetCardCount(card.Id);
            // A deck counts as modified when it holds more copies than will remain after one is
            // recycled. Example: owning 3, a deck with 3 copies is listed (3 > 2), but a deck with
            // 2 is not.
            var modifiedDecks = OmgMain.PlayerProfile.GetCustomDecks().Where(d => d.GetCardOccurenceNumber(card.Id)> cardCount - 1).ToList();
            if (modifiedDecks.Count > 0)
            {
                StringBuilder names = new StringBuilder();
                // Joins the names with ", " between them, so "A, B, C" for three decks.
                for(int i = 0, count = modifiedDecks.Count; i < count; i++)
                {
                    if (i != 0)
                        names.Append(", ");
                    names.Append(modifiedDecks[i].Name);
                }
                m_modifiedDecksText.text = GameSingleton.GetText(i18nTextKey.UI_CRAFT_RECYCLE_DECK_MODIFICATION_QUESTION, modifiedDecks.Count,
                    names.ToString());
                m_modifiedDecksContainer.SetActive(true);
            }
            else
                m_modifiedDecksContainer.SetActive(false);

            base.Open();
        }

        private void SetPercentage(float totalPercentage) {
            if (m_progressBar)
            {
                Vector4 borders = m_progressBar.sprite.border;
                float imageSizeFixed = borders.w + borders.x;
                // The width never drops below borders.x + borders.w. Example: a 400-wide bar at
                // 0.25 gives 100, unless those borders sum to more.
                float width = Math.Max(m_progressBarImageTotalWidth * totalPercentage, imageSizeFixed);

                RectTransform progressBarRectTransform = m_progressBar.GetComponent<RectTransform>();
                progressBarRectTransform.sizeDelta = new Vector2(width, progressBarRectTransform.sizeDelta.y);
                // At exactly zero the bar is hidden, because the clamp above would otherwise leave
                // a visible stub.
                m_progressBar.gameObject.SetActive(!Mathf.Approximately(totalPercentage, 0));
            }
        }

        private void OnCancelClick() {
            // Stops the timer tweens on this object, including the drain whose completion would
            // call Confirm.
            LeanTween.cancel(gameObject);

            m_cancel.interactable = false;
            m_confirm.interactable = false;

            Close();
        }

        private void OnConfirmClick() {
            m_cancel.interactable = false;
            m_confirm.interactable = false;

            if (m_useTimer) {
                m_progressBarLayoutElement.gameObject.SetActive(true);
                // Re-enabled after the lock above so the player can still abort during the
                // countdown.
                m_cancel.interactable = true;

                // Grows the bar's row from its current height to the measured full height over 0.3
                // seconds.
                LeanTween.value(gameObject, (f) => { m_progressBarLayoutElement.preferredHeight = f; },
                    m_progressBarLayoutElement.preferredHeight,
                    m_progressBarImageTotalHeight,
                    0.3f);

                // Drains from full to empty over 4 seconds, and only on completion does the
                // recycle actually happen.
                LeanTween.value(gameObject, SetPercentage, 1.0f, 0.0f, 4.0f)
                    .setOnComplete(Confirm);
                
                OnConfirmSound.SafeInvoke();
            } else {
                Confirm();
            }
        }

        private void Confirm() {
            m_onConfirm.SafeInvoke();
            Close();
        }
    }

    public static class RecycleHelper {
        
        /// <summary>
        /// Example: for a rarity with max 3 per deck and price 5, owning 5 copies of a card adds (5
        /// - 3) * 5 = 10, while owning 2 adds nothing. Cards missing from the profile count as 0
        /// owned.
        /// </summary>
        public static int TotalRecycleValue() {
            int totalRecycle = 0;
            var cardsAsset = GameSingleton.Instance.AllDisplayableTradingCards;
            var cardsCount = OmgMain.PlayerProfile.Cards;
            foreach (CardRarity rarity in Enum.GetValues(typeof(CardRarity))) {

                int recyclableValue = 0;
                int maxPerDeck = OmgMain.DeckConfiguration.GetMaxPerDeck(rarity);

                foreach (int count in cardsAsset.Where(cardAsset => cardAsset.CardData.Rarity == rarity).Select(cardAsset => cardsCount.GetIfExists(cardAsset.Id, 0) - maxPerDeck).Where(count => count > 0)) {
                    recyclableValue += OmgMain.DeckConfiguration.GetSellingPrice(rarity, false) * count;
                }

                totalRecycle += recyclableValue;
            }
            return totalRecycle;
        }
    }
}
