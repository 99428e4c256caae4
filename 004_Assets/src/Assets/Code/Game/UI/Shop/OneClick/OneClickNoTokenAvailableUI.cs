/*
 * Panel shown when no saved card can be used: its button opens the article's web shop page and
 * then raises onRedirect. SetInfo must run before a click, because Redirect reads the stored
 * article's id.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Core.Haapi.model.shop;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Shop.OneClick
{
	public class OneClickNoTokenAvailableUI : MonoBehaviour
	{
		public event Action onRedirect;

		[SerializeField]
		private Button m_redirectButton;

		private Article m_article;

		private void Awake()
		{
			m_redirectButton.onClick.AddListener(Redirect);
		}

		#region public setters
		
		public void SetInfo(Article article)
		{
			m_article = article;
		}
		#endregion

		#region private utils
		private void Redirect()
		{
			// The URL is filled with the article id and the player's nickname.
			GameSingleton.OpenUrl(KrosmagaUrls.ShopArticleUrl, m_article.id, OmgMain.PlayerProfile.NickName);
			onRedirect.SafeInvoke();
		}
		#endregion
	}
}
