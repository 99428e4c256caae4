/*
 * Holds a chat user's latest status, status info, occupation and watching flag, and forwards each
 * change to the attached list item when that item is a `ContactItemUI`. Assigning `UI` calls
 * `OnUIApplyToContact`, which lets a newly bound item pick up the state stored here.
 * Message-received marks are not stored on the contact; they are only forwarded.
 */
using Pelnerix.OMG.UI.Chat;
using Assets.Code.Chat;
using UnityEngine;
using ChatUI = Pelnerix.OMG.UI.Chat.ChatUI;

namespace Assets.Code.Game.UI.Chat.ContactList
{
    public class Contact
    {
        public Contact(ChatUser user)
        {
            m_user = user;
        }

        public ChatStatus Status
        {
            get { return m_status; }
        }

        public ChatUI.StatusInfo StatusInfo
        {
            get { return m_statusInfo; }
        }

        public ChatOccupation Occupation
        {
            get { return m_occupation; }
        }

        public ChatUser User
        {
            get { return m_user; }
        }

        public bool IsWatching
        {
            get { return m_isWatching; }
        }

        /// <summary>
        /// The contact does not own this item. The group that displays it may assign a pooled item
        /// here and set it back to null when it releases the item.
        /// </summary>
        public AbstractContactItemUI UI
        {
            get { return m_ui; }
            set
            {
                m_ui = value;

                // This uses Unity's object truth test, so it is false both for null and for a
                // destroyed item.
                if (m_ui)
                {
                    m_ui.OnUIApplyToContact(this);
                }
            }
        }

        private ChatUser m_user;
        private ChatStatus m_status;
        private ChatUI.StatusInfo m_statusInfo;
        private ChatOccupation m_occupation;
        private bool m_isWatching;
        protected AbstractContactItemUI m_ui;

        public bool Offline
        {
            get { return m_status == ChatStatus.Offline; }
        }

        /// <summary>
        /// The values are stored first, so an item attached later can still read them from `Status`
        /// and `StatusInfo`. The call is forwarded only when an item is attached and it is a
        /// `ContactItemUI`; other `AbstractContactItemUI` kinds never see it.
        /// </summary>
        public void SetStatus(ChatStatus status, ChatUI.StatusInfo statusInfo)
        {
            m_status = status;
            m_statusInfo = statusInfo;

            if (m_ui && m_ui is ContactItemUI)
            {
                (m_ui as ContactItemUI).SetStatus(status, statusInfo);
            }
        }

        /// <summary>
        /// The value is kept in `Occupation` even when no item is attached.
        /// </summary>
        public void SetOccupation(ChatOccupation occupation)
        {
            m_occupation = occupation;

            if (m_ui && m_ui is ContactItemUI)
            {
                (m_ui as ContactItemUI).SetOccupation(occupation);
            }
        }

        /// <summary>
        /// The flag is stored because the group's spectator-only filter reads `IsWatching`. It is
        /// then forwarded to the item.
        /// </summary>
        public void MarkWatchingYou(bool isWatching)
        {
            m_isWatching = isWatching;

            if (m_ui && m_ui is ContactItemUI)
            {
                (m_ui as ContactItemUI).MarkWatchingYou(isWatching);
            }
        }

        /// <summary>
        /// Nothing is stored for message marks. Without an attached `ContactItemUI`, this call has
        /// no effect.
        /// </summary>
        public void RemoveMarkMessageReceived(ChatMessage.Direction dir)
        {
            if (m_ui && m_ui is ContactItemUI)
            {
                (m_ui as ContactItemUI).RemoveMarkMessageReceived(dir);
            }
        }

        /// <summary>
        /// The direction and mute flag reach the item only if one is attached right now.
        /// </summary>
        public void MarkMessageReceived(ChatMessage.Direction type, bool isMute)
        {
            if (m_ui && m_ui is ContactItemUI)
            {
                (m_ui as ContactItemUI).MarkMessageReceived(type, isMute);
            }
        }
    }
}
