using Pelnerix.Framework.i18n;
using Assets.Code.Chat;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Art.UI.NewUI.Code.Chat.Notifications
{
    /// <summary>Notification received when you offer someone to fight against.
    /// Do nothing when you click on it. A button on it allows you to cancel your proposal.</summary>
    public class ChatSentDefyNotification : AbstractChatNotification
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

            // Cancelling also closes the notification.
            this.onClickCancel.AddListener(this.Close);
        }

        /// <summary>Define the user and display the notification text.</summary>
        public override void SetFromUser(ChatUser user)
        {
            base.SetFromUser(user);
            // FromUser is set by the base call above.
            m_text.text = GameSingleton.GetText(i18nTextKey.UI_CHAT_DEFI_SOMEONE, this.FromUser.NameUID);
        }
        
        /// <summary>Create a fading avec scrolling in y : 0</summary>
        public override void Close()
        {
            base.Close();

            // The button is disabled during the fade, so a cancel cannot be sent twice.
            this.m_buttonCancel.interactable = false;
        }

        /// <summary>If enable, you can click on the button to cancel proposal.
        /// You can disable it if the user is not in your party.</summary>
        public void EnableCancel(bool enable)
        {
            // Disabling this button leaves the notification able to be closed by swipe or by its
            // close button.
            this.m_buttonCancel.interactable = enable;
        }
    }
}
