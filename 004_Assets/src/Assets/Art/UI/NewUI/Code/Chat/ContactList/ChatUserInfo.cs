/*
 * Keeps the status text, status icon, user name and user photo widgets of one chat user together,
 * so that one `Set` call styles all four through `ChatUI.StatusInfo.ApplyStatus`. The other
 * setters only change the name text and the font sizes.
 */
using Pelnerix.OMG.UI.Chat;
using Assets.Code.Chat;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Art.UI.NewUI.Code.Chat.ContactList
{
    [System.Serializable]
    internal class ChatUserInfo
    {
        public ChatStatus Status
        {
            get { return m_status; }
        }

        [SerializeField]
        private Text m_text;

        [SerializeField]
        private Image m_icon;

        [SerializeField]
        private Text m_userName;

        [SerializeField]
        private Image m_userPhoto;

        /// <summary>
        /// This is only the value last passed to `Set`. `SetName` and the font-size setters leave
        /// it unchanged.
        /// </summary>
        private ChatStatus m_status;

        public void Set(ChatStatus status, ChatUI.StatusInfo info)
        {
            m_status = status;
            info.ApplyStatus(status, m_text, m_icon, m_userName, m_userPhoto);
        }

        public void SetName(string name)
        {
            m_userName.text = name;
        }

        public void SetUserNameFontSize(int size)
        {
            m_userName.fontSize = size;
        }

        public void SetTextFontSize(int size)
        {
            m_text.fontSize = size;
        }
    }
}
