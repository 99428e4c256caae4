/*
 * Shows an evolutive card's details popup. It fills a title and a description from the card's
 * displayed name, and closes from a close button or a background click. A card click is deferred
 * until closing finishes: the id is stored, SelectCard is hooked onto OnCloseComplete, and
 * CloseUI(true) starts the close. SelectCard then forwards the id. onCloseUI listeners learn
 * whether a card popup should follow.
 */
using com.pelnerix.omg.data;
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Assets.Code.Game.Offerings;
using Pelnerix.Framework.i18n;
using Pelnerix.Framework.Helpers.Extensions;

namespace Assets.Code.Game.UI.Collection.EvolutiveCard {
    public class EvolutiveDetailsCardView : AbstractEvolutiveDetailsCardView {
        [SerializeField]
        private Text m_title;
        [SerializeField]
        private Text m_description;
        [SerializeField]
        private Button m_closeButton;
        [SerializeField]
        private Image m_closeBackground;

        public event Action<bool> onCloseUI;

        private TradingCardId m_nextCardId;
        private OfferingId m_nextOffering;

        protected override void Awake() {
            base.Awake();

            m_closeButton.onClick.AddListener(() => CloseUI(false));
            m_closeBackground.gameObject.addEventTriggerEntry(UnityEngine.EventSystems.EventTriggerType.PointerClick, e => CloseUI(false));
        }

        public override void SetInfo(EvolutiveCardAsset card, bool simple) {
            base.SetInfo(card, simple);

            // The same upper-cased name fills every placeholder, and the description key takes it
            // three times.
            string name = i18n.DisplayedName(card).ToUpperInvariant();
            m_title.text = GameSingleton.GetText(i18nTextKey.UI_EVOLUTIVE_CARD_DETAILS_TITLE, name);
            m_description.text = GameSingleton.GetText(i18nTextKey.UI_EVOLUTIVE_CARD_DETAILS_DESCRIPTION, name, name, name);
        }

        protected override void OnCardClick(TradingCardId card) {
            m_nextCardId = card;
            OnCloseComplete += SelectCard;

            CloseUI(true);
        }

        private void SelectCard() {
            DoOnCardClick(m_nextCardId);
            // Unhooking here makes the selection fire once, so a later close doesn't replay the
            // old card.
            OnCloseComplete -= SelectCard;
        }

        protected override void OnOfferingClick(OfferingId card) {
            m_nextOffering = card;
        }

        private void SelectOffering() {
            DoOnOfferingClick(m_nextOffering);
            OnCloseComplete -= SelectOffering;
        }

        /// <summary>
        /// onCloseUI receives true only on the card-click path and false from the button or
        /// background.
        /// </summary>
        public void CloseUI(bool andOpenCardPopup) {
            Close();
            onCloseUI.SafeInvoke(andOpenCardPopup);
        }
    }
}
