using Pelnerix.Framework.i18n;
using Assets.Code.Chat;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Art.UI.NewUI.Code.Chat.Notifications
{
	/// <summary>Notification received when someone offers you to fight against him.
	/// You can accept or refuse it if the user has sent the proposal in party or in chat.
	/// Otherwise, you can only refuse it.</summary>
	public class ChatReceivedDefyNotification : AbstractChatNotification
	{
        [SerializeField]
		Text m_text;

        [SerializeField]
        Button m_buttonAccept;
        [SerializeField]
        Button m_buttonReject;

        public Button.ButtonClickedEvent onClickAccept
        {
            get { return this.m_buttonAccept.onClick; }
        }

        public Button.ButtonClickedEvent onClickReject
        {
            get { return this.m_buttonReject.onClick; }
        }

        protected override void Awake()
        {
            base.Awake();

            // Both answers also close the notification.
            this.onClickAccept.AddListener(this.Close);
            this.onClickReject.AddListener(this.Close);
        }

        /// <summary>Define the user who sends the notification and display the notification text.</summary>
        public override void SetFromUser(ChatUser user)
        {
            base.SetFromUser(user);
            // FromUser is set by the base call above.
            m_text.text = GameSingleton.GetText(i18nTextKey.UI_CHAT_DEFI_BY_SOMEONE, this.FromUser.NameUID);
        }

        /// <summary>Create a fading avec scrolling in y : 0</summary>
        public override void Close()
        {
            base.Close();
            
            // The buttons are disabled during the fade, so a second answer cannot be sent.
            this.m_buttonAccept.interactable = false;
            this.m_buttonReject.interactable = false;
        }

        /// <summary>If enable, you can click on the button to accept proposal.
        /// You can disable it if the user is not in your party.</summary>
        public void EnableAccept(Boolean enable)
        {
            // Only the accept button is affected. Refusing is always possible.
            this.m_buttonAccept.interactable = enable;
        }
    }
}
