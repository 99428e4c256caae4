using Pelnerix.Framework.i18n;
using Assets.Code.Chat;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Art.UI.NewUI.Code.Chat.Notifications
{
    /// <summary>Notification received when someone offers you to spectate his game.
    /// Click on buttons to accept or refuse it.
    /// Automatically closed after a delay if you didn't do anything.</summary>
    public class InvitationToWatchNotification : AbstractChatNotification
    {
        [SerializeField]
        Text m_text;

        [SerializeField]
        Button m_buttonAccept;
        [SerializeField]
        Button m_buttonReject;

        /// <summary>Time before auto-closing the notification.</summary>
        [SerializeField]
        Int32 m_timeBeforeAutoClose = 8;
        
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

            //Start of coroutine : close the notification after x seconds if we didn't do anything
            if (this.m_timeBeforeAutoClose > 0)
            {
                // The timer starts in Awake, before SetFromUser is called. If the coroutine is
                // stopped or the object destroyed before it runs out, this close does not happen.
                this.StartCoroutine(this.AutoClose());
            }
        }

        /// <summary>Define the user who sends the notification and display the notification text.</summary> 
        public override void SetFromUser(ChatUser user)
        {
            base.SetFromUser(user);
            // FromUser is set by the base call above.
            m_text.text = GameSingleton.GetText(i18nTextKey.UI_CHAT_WATCH_PROPOSAL, FromUser.NameUID);
        }
        
        //Coroutine to close the notification after m_timeBeforeAutoClose seconds
        private IEnumerator AutoClose()
        {
            // The delay is counted in scaled game time, so it stretches when Time.timeScale is
            // lowered.
            yield return new WaitForSeconds(this.m_timeBeforeAutoClose);
            this.Close();
        }

        /// <summary>Create a fading avec scrolling in y : 0</summary>
        public override void Close()
        {
            base.Close();

            // The buttons are disabled during the fade, so a late click cannot accept or refuse.
            this.m_buttonAccept.interactable = false;
            this.m_buttonReject.interactable = false;
        }

        /// <summary>If enable, you can click on the accept button to watch user's game.
        /// You can disable it if the user is not in your party.</summary>
        public void EnableAccept(Boolean enable)
        {
            // Only the accept button is affected. Refusing is always possible.
            this.m_buttonAccept.interactable = enable;
        }
    }
}
