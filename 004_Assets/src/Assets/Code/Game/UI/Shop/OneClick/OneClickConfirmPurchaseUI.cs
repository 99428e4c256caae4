/*
 * Fills the one-click purchase confirmation panel from an article and the player's default saved
 * card, and relays the buy click to whoever subscribed. SetInfo re-enables the buttons each time
 * it is called. The help and manage-account buttons open fixed web pages.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Core.Haapi.helpers;
using Assets.Code.Core.Haapi.model.shop;
using UnityEngine;
using UnityEngine.UI;
using Image = UnityEngine.UI.Image;

namespace Assets.Code.Game.UI.Shop.OneClick
{
	public class OneClickConfirmPurchaseUI : MonoBehaviour
	{
        public event Action onPurchase;

		[SerializeField]
		private Image m_articleImage;
		[SerializeField]
		private HttpImage m_articleHttpImage;
		[SerializeField]
		private Text m_articleName;
		[SerializeField]
		private Text m_articlePrice;
		[SerializeField]
		private Text m_articlePriceCurrency;
		[SerializeField]
		private GameObject m_articleDescriptionContainer;
		[SerializeField]
		private Text m_articleDescription;
		[SerializeField]
		private GameObject m_articlePromoContainer;
		[SerializeField]
		private Text m_articlePromoDescription;

		[SerializeField]
		private OneClickTokenUI m_cardUI;

		[SerializeField]
		private Button m_purchaseButton;
		[SerializeField]
		private Button m_helpButton;
		[SerializeField]
		private Button m_manageAccountButton;

        private void Awake() {
            m_purchaseButton.onClick.AddListener(Purchase);
            m_helpButton.onClick.AddListener(CGV);
            m_manageAccountButton.onClick.AddListener(ManageAccount);
        }

		#region public setters

        /// <summary>
        /// Affects only the help and purchase buttons; the manage-account button keeps its own
        /// state.
        /// </summary>
        public bool EnableButtons {
            set {
                m_helpButton.interactable = value;
                m_purchaseButton.interactable = value;
            }
        }

		public void SetInfo(Sprite sprite, Article article)
		{
			// Re-enables the buttons on every new article, so a panel reused after a purchase
			// attempt is clickable again.
			EnableButtons = true;

			// A ready sprite wins; otherwise the sprite Image is hidden and the article's media
			// URL is handed to the HTTP image instead.
			if (sprite != null)
			{
				m_articleImage.sprite = sprite;
				m_articleImage.gameObject.SetActive(true);
			}
			else
			{
				m_articleHttpImage.url = article.MediaImageUrl();
				m_articleImage.gameObject.SetActive(false);
			}

			m_articleName.text = article.name;
			// Always shows two decimals, for example 4.5 becomes "4.50" and 12 becomes "12.00".
			m_articlePrice.text = string.Format("{0:0.00}", article.price);
			m_articlePriceCurrency.text = article.currency.GetSymbolCharacter();

			// The subtitle row and the promo row are shown only when their text is neither null
			// nor empty.
			m_articleDescriptionContainer.SetActive(!(string.IsNullOrEmpty(article.subtitle)));
			m_articleDescription.text = article.subtitle;

			string promoDescription = article.PromoDescription();
			m_articlePromoContainer.SetActive(!string.IsNullOrEmpty(promoDescription));
			m_articlePromoDescription.text = promoDescription;

			// The card shown is whatever the shop manager holds as default at the moment SetInfo
			// runs.
			m_cardUI.SetInfo(OmgMain.PlayerProfile.HaapiShopManager.DefaultOneClickToken);
		}

		#endregion

		#region private utils
		/// <summary>
		/// The panel itself buys nothing; the subscriber to onPurchase decides what a click does.
		/// </summary>
		private void Purchase()
		{
            onPurchase.SafeInvoke();
        }

		private void CGV()
		{
			GameSingleton.OpenUrl(KrosmagaUrls.GCSUrl);
		}

		private void ManageAccount()
		{
			GameSingleton.OpenUrl(KrosmagaUrls.ManageAccountUrl);
		}
		#endregion
	}
}
