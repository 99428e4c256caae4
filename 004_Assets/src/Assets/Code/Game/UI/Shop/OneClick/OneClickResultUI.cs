/*
 * Shows the outcome of a one-click order and hands the shown status back when the player
 * continues. The image comes from either a sprite or a URL. SetInfo picks the localized title and
 * description for the status, and for errors it also shows the error text.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Code.Core.Haapi.helpers;
using Assets.Code.Game.Shop;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Shop.OneClick
{
	public class OneClickResultUI : MonoBehaviour
	{
		public event Action<OrderStatus> onContinue;

		[SerializeField]
		private Image m_articleImage;
		[SerializeField]
		private HttpImage m_httpArticleImage;
		[SerializeField]
		private Text m_title;
		[SerializeField]
		private Text m_description;
		[SerializeField]
		private Text m_error;
		[SerializeField]
		private GameObject m_errorContainer;
		[SerializeField]
		private Button m_continueButton;

		/// <summary>
		/// The status last passed to SetInfo; Continue reports this one.
		/// </summary>
		private OrderStatus m_status;

		private void Awake()
		{
			m_continueButton.onClick.AddListener(Continue);

			// Starts hidden; only the ERROR case of SetInfo shows it, and no other path hides it
			// again.
			m_errorContainer.SetActive(false);
		}

		/// <summary>
		/// Hides the sprite Image so the HTTP image is the one seen.
		/// </summary>
		public void SetImageUrl(string mediaImageUrl)
		{
			m_articleImage.gameObject.SetActive(false);
			m_httpArticleImage.url = mediaImageUrl;
		}

		public void SetSprite(Sprite sprite)
		{
			m_articleImage.sprite = sprite;
			m_articleImage.gameObject.SetActive(true);
		}

		public void SetInfo(Sprite sprite, long orderId, OrderStatus status, string error = null)
		{
			// A null sprite keeps the current one, so callers can change only the texts.
			if (sprite != null)
			{
				m_articleImage.sprite = sprite;
			}
			
			m_status = status;

			// Any status other than these three leaves the title and description as they were.
			switch (status)
			{
				case OrderStatus.COMPLETE:
					m_title.text = GameSingleton.GetText(i18nTextKey.ONE_CLICK_TRANSACTION_PROCESSED_TITLE);
					m_description.text = GameSingleton.GetText(i18nTextKey.ONE_CLICK_TRANSACTION_PROCESSED);
					break;
				case OrderStatus.PROCESSING:
					m_title.text = GameSingleton.GetText(i18nTextKey.ONE_CLICK_TRANSACTION_IN_PROGRESS_TITLE);
					// Only the in-progress message is formatted with the order id.
					m_description.text = GameSingleton.GetText(i18nTextKey.ONE_CLICK_TRANSACTION_IN_PROGRESS, orderId);
					break;
				case OrderStatus.ERROR:
					m_title.text = GameSingleton.GetText(i18nTextKey.ONE_CLICK_TRANSACTION_ERROR_TITLE);
					m_description.text = GameSingleton.GetText(i18nTextKey.ONE_CLICK_TRANSACTION_ERROR);

					m_error.text = error;
					m_errorContainer.SetActive(true);
					break;
			}
		}

		private void Continue()
		{
			onContinue.SafeInvoke(m_status);
		}
	}
}
