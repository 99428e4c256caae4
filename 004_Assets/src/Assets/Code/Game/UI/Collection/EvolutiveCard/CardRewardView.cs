using System;
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Collection.EvolutiveCard
{
    /// <summary>
    /// Shows a single trading card as a clickable reward. A button press raises onClick. SetInfo
    /// builds a card view from the card id and places it in the container. SetLocked swaps that
    /// view's effect material, so it needs SetInfo to have run first.
    /// </summary>
    public class CardRewardView : MonoBehaviour, Lockable
    {
        [SerializeField]
        private GameObject m_cardContainer;

        [SerializeField]
        private Button m_button;

        public event Action onClick;

        private CardView m_cardView;

        private void Awake()
        {
            m_button.onClick.AddListener(() => onClick.SafeInvoke());
        }

        /// <summary>
        /// Each call builds a new card view and places it at sibling index 1 in the container,
        /// centred with a fixed 800 by 1024 size.
        /// </summary>
        public void SetInfo(TradingCardId cardId)
        {
            var tradingCardAsset = GameSingleton.Instance.GetTradingCard(cardId);
            this.m_cardView = OmgMain.PrefabFactory.CreateCardView(new CardInstance(new CardInstanceId(), tradingCardAsset));
            this.m_cardView.name = "Card";
            this.m_cardView.transform.SetParent(this.m_cardContainer.transform, false);
            this.m_cardView.transform.SetSiblingIndex(1);

            var transform = this.m_cardView.GetComponent<RectTransform>();
            transform.pivot = Vector2.one*0.5f;
            transform.sizeDelta = new Vector2(800, 1024);
            transform.anchoredPosition = Vector2.zero;
            m_cardView.gameObject.SetActive(true);
        }

        /// <summary>
        /// A locked card gets the given disabled material, and unlocking clears it with null.
        /// </summary>
        public void SetLocked(bool locked, Material disabledMat)
        {
            m_cardView.ApplyEffectMaterial(locked ? disabledMat : null);
        }

        GameObject Lockable.gameObject
        {
            get {  return this.gameObject; }
        }
    }
}
