using Pelnerix.Framework.i18n;
using Assets.Code.Chat;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Art.UI.NewUI.Code.Chat.Notifications
{
	/// <summary>Notification received when someone offers to be your friend.
	/// You can accept it or refuse it with buttons on the notification.</summary>
	public class ChatInvitationNotification : AbstractChatNotification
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

            // Accepting or refusing also closes the notification. Other listeners added by callers
            // still run.
            this.onClickAccept.AddListener(this.Close);
            this.onClickReject.AddListener(this.Close);
        }

        /// <summary>Define the user who sends the notification and display the notification text.</summary>
        public override void SetFromUser(ChatUser user)
        {
            base.SetFromUser(user);
            // FromUser holds the user only because base.SetFromUser ran just above.
            m_text.text = GameSingleton.GetText(i18nTextKey.UI_CHAT_INVITED_BY_SOMEONE, this.FromUser.NameUID);
        }

        /// <summary>Create a fading avec scrolling in y : 0</summary>
		public override void Close()
		{
			base.Close();
            
            // The buttons are disabled right away, so they cannot be clicked again while the
            // notification fades out.
            this.m_buttonAccept.interactable = false;
            this.m_buttonReject.interactable = false;
        }
    }
}
