using Assets.Code.Chat;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Art.UI.NewUI.Code.Chat.Notifications
{
	/// <summary>Notification displaying a chat conversation message.</summary>
    public class ChatMessageNotification : AbstractChatNotification
    {
        [SerializeField]
        Text m_text;

        /// <summary>Display the text with the name of the user who sends the messages.</summary>
        /// <param name="message">Message.</param>
        public void SetMessage(string message)
        {
            // The sender's name is shown in bold using rich text markup, so FromUser must be set
            // before calling this.
            m_text.text = "<b>" + FromUser.DisplayedName + "</b>: " + message;
        	
            // The height is resized to fit the new text after it is set.
            this.LayoutForText(this.m_text);
        }
    }
}
