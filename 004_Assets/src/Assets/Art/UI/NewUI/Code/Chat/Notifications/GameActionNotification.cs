using Pelnerix.Framework.i18n;
using Assets.Code.Core.Haapi.model.shop;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Art.UI.NewUI.Code.Chat.Notifications
{
    /// <summary>Generic notification displaying a game action text.</summary>
    public class GameActionNotification : AbstractNotification
    {
        [SerializeField]
        Text m_text;

        /// <summary>Set the order to display.</summary>
        /// <param name="orderId">Order id.</param>
        /// <param name="article">Article.</param>
        public void SetOrder(long orderId, Article article)
        {
			// A missing article shows an empty name instead of throwing.
			m_text.text = GameSingleton.GetText(i18nTextKey.UI_CHAT_PENDING_ORDER_DELIVERED, orderId, article != null ? article.name : string.Empty);

            this.LayoutForText(this.m_text);
        }

        /// <summary>Set the game action to display.</summary>
        /// <param name="externalId">External id.</param>
        /// <param name="externalType">External type.</param>
        public void SetGameAction(long externalId, string externalType)
        {
			// The id and type are passed as text arguments unchanged.
			m_text.text = GameSingleton.GetText(i18nTextKey.UI_CHAT_GAME_ACTION_CONSUMED, externalId, externalType);

            this.LayoutForText(this.m_text);
        }
    }
}
