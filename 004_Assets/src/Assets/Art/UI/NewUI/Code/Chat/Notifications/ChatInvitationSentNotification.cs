using Pelnerix.Framework.i18n;
using Assets.Code.Chat;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Art.UI.NewUI.Code.Chat.Notifications
{
    /// <summary>Notification received when you ask someone to be your friend.
    /// Do nothing when you click on it. A button on it allows you to cancel your proposal.</summary>
    public class ChatInvitationSentNotification : AbstractChatNotification
    {
        [SerializeField]
        Text m_text;
        
        [SerializeField]
        Button m_buttonCancel;

        public Button.ButtonClickedEvent onClickCancel
        {
            get { return this.m_buttonCancel.onClick; }
        }

        protected override void Awake()
        {
            base.Awake();

            // Cancelling closes the notification as well as running the caller's listeners.
            this.onClickCancel.AddListener(this.Close);
        }

        /// <summary>Define the user and display the notification text.</summary>
        public override void SetFromUser(ChatUser user)
        {
            // The text is built from the user argument directly rather than from FromUser.
            m_text.text = GameSingleton.GetText(i18nTextKey.UI_CHAT_INVITED_BY_SOMEONE, user.NameUID);
        }
        
        /// <summary>Create a fading avec scrolling in y : 0</summary>
        public override void Close()
        {
            base.Close();
            
            // The button is locked during the fade, so a cancel cannot be sent twice.
            this.m_buttonCancel.interactable = false;
        }
    }
}
