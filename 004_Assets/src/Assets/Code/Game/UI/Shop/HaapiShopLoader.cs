/*
 * Loads the shop articles and the saved one-click cards in parallel through the shared shop
 * manager, and reports success only when both answers are in. Run sends both requests. Each reply
 * sets its own flag and then checks both flags, so the loaded callback waits for whichever reply
 * comes last. An articles error re-sends both requests until the retry budget runs out, and then
 * the error callback fires. Cancel drops both callbacks.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;

namespace Assets.Code.Game.UI.Shop
{
	public class HaapiShopLoader
	{
		private event Action m_onLoaded;
		private event Action m_onError;

		/// <summary>
		/// Passed to every articles request, including the retries.
		/// </summary>
		private bool m_forceReload = false;
		/// <summary>
		/// Number of articles errors seen so far; it is never reset, so the retry budget is spent
		/// once per loader.
		/// </summary>
		private int m_shopLoadTries = 0;

		private bool m_articlesLoaded = false;
		private bool m_tokensLoaded = false;

		public HaapiShopLoader(Action onLoaded, Action onError, bool forceReload = false)
		{
			m_onLoaded = onLoaded;
			m_onError = onError;

			m_forceReload = forceReload;
		}

		public void Run()
		{
			RequestArticlesAndTokens();			
		}

		public void Cancel()
		{
			m_onLoaded = null;
			m_onError = null;
		}

		private void RequestArticlesAndTokens()
		{
			OmgMain.PlayerProfile.HaapiShopManager.RequestShopArticles(OnArticleListLoaded, OnShopArticlesError, null, m_forceReload);
			OmgMain.PlayerProfile.HaapiShopManager.RequestOneClickTokens(OnTokensLoaded);
		}

		private void OnTokensLoaded()
		{
			// a retry of the articles asks for the cards again: the first answer counts
			if (m_tokensLoaded)
				return;
			m_tokensLoaded = true;
			CheckEverythingIsLoaded();
		}

		private void OnArticleListLoaded()
		{
			m_articlesLoaded = true;
			CheckEverythingIsLoaded();
		}

		private void CheckEverythingIsLoaded()
		{
			if (!m_articlesLoaded || !m_tokensLoaded)
				return;

			m_onLoaded.SafeInvoke();
		}

		/// <summary>
		/// The post-increment compares the old count, so errors one to three retry and the fourth
		/// calls onError, for at most four article requests.
		/// </summary>
		private void OnShopArticlesError()
		{
			if (m_shopLoadTries++ < 3)
			{
				RequestArticlesAndTokens();
			}
			else
			{
				m_onError.SafeInvoke();
			}
		}
	}
}
