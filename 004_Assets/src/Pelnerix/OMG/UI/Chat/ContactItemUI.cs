/*
 * Row of the chat contact list. It shows status text, a selection highlight, an unread-message
 * mark, challenge-sent and challenge-received marks, and a "watching you" marker. Awake adds a
 * Clickable to the background and routes its clicks to FireRightClick. Start clears every mark and
 * the highlight. After that the marks are driven by MarkMessageReceived and
 * RemoveMarkMessageReceived, and by OnUIApplyToContact, which copies status and the watching flag
 * from a Contact.
 */
using Assets.Art.UI.NewUI.Code.Chat.ContactList;
using Assets.Code.Chat;
using Assets.Code.Game.UI.Chat.ContactList;
using UnityEngine;
using UnityEngine.UI;

namespace Pelnerix.OMG.UI.Chat
{
    public class ContactItemUI : AbstractContactItemUI
    {
        #region Serialized Fields

        [SerializeField]
        ChatUserInfo m_status;

        [SerializeField]
        CanvasGroup m_messageUnread;

        [SerializeField]
        Image m_highlight;

        [SerializeField]
        GameObject m_challengeSomeoneMark;

        [SerializeField]
        GameObject m_challengeBySomeoneMark;

        [SerializeField]
        GameObject m_watchingYouMarker;

        [Header("Mobile")]
        [SerializeField]
        private float m_mobilePreferedHeight;
        [SerializeField]
        private int m_mobileUserNamefontSize;
        [SerializeField]
        private int m_mobileStatusfontSize;

        #endregion

        protected override void Awake()
        {
			base.Awake ();
            m_watchingYouMarker.SetActive(false);

            // Both right click and long press go to FireRightClick, so touch input reaches the
            // same handler as a mouse right click.
            var clickable = this.m_background.gameObject.AddComponent<Clickable>();
            clickable.onRightClick += this.FireRightClick;
            clickable.onLongPress += this.FireRightClick;

            // Mobile sizing follows the PlayerPreferences.UseMobileUI setting rather than the
            // platform. Example: a height of 120 gives a 110×110 photo.
            if (PlayerPreferences.UseMobileUI)
            {
                this.gameObject.GetComponent<LayoutElement>().preferredHeight = m_mobilePreferedHeight;
                var element = m_photo.gameObject.GetComponent<LayoutElement>();
                element.preferredHeight = m_mobilePreferedHeight - 10;
                element.preferredWidth = m_mobilePreferedHeight - 10;
                m_status.SetUserNameFontSize(m_mobileUserNamefontSize);
                m_status.SetTextFontSize(m_mobileStatusfontSize);
            }
        }

        /// <summary>
        /// Start runs after Awake, before the first frame. Any mark or watching flag set between
        /// instantiation and then is cleared here.
        /// </summary>
        private void Start()
        {
            MarkMessageUnread(false);
            MarkChallengeSent(false);
            MarkChallengeReceived(false);
            MarkWatchingYou(false);
            SetSelected(false);
        }

        public void SetSelected(bool selected)
        {
            m_highlight.gameObject.SetActive(selected);
        }

        /// <summary>
        /// Stores the status on the row's Status property as well as showing it through m_status.
        /// </summary>
        public void SetStatus(ChatStatus status, ChatUI.StatusInfo info)
        {
            this.Status = status;
            m_status.Set(status, info);
        }

        /// <summary>
        /// The occupation is accepted but leaves the row unchanged.
        /// </summary>
        public void SetOccupation(ChatOccupation occupation)
        {
        }

        private void MarkMessageUnread(bool mark)
        {
            m_messageUnread.gameObject.SetActive(mark);
        }

        private void MarkChallengeSent(bool mark)
        {
            m_challengeSomeoneMark.SetActive(mark);
        }

        private void MarkChallengeReceived(bool mark)
        {
            m_challengeBySomeoneMark.SetActive(mark);
        }

        public void MarkWatchingYou(bool value)
        {
            m_watchingYouMarker.SetActive(value);
        }

        /// <summary>
        /// Only three directions change anything; any other value falls through with no effect. A
        /// muted received message does not raise the unread mark, but challenge marks ignore
        /// isMute.
        /// </summary>
        public void MarkMessageReceived(ChatMessage.Direction type, bool isMute)
        {
            switch (type)
            {
                case ChatMessage.Direction.Receive:
                    if (isMute == false)
                        MarkMessageUnread(true);
                    break;
                case ChatMessage.Direction.ChallengeSent:
                    MarkChallengeSent(true);
                    break;
                case ChatMessage.Direction.ChallengeReceived:
                    MarkChallengeReceived(true);
                    break;
            }
        }

        /// <summary>
        /// Clears the mark that MarkMessageReceived sets for the same direction, with no mute
        /// check.
        /// </summary>
        public void RemoveMarkMessageReceived(ChatMessage.Direction type)
        {
            switch (type)
            {
                case ChatMessage.Direction.Receive:
                    MarkMessageUnread(false);
                    break;
                case ChatMessage.Direction.ChallengeSent:
                    MarkChallengeSent(false);
                    break;
                case ChatMessage.Direction.ChallengeReceived:
                    MarkChallengeReceived(false);
                    break;
            }
        }

		/// <summary>
		/// Status is applied only when StatusInfo is non-null; otherwise the earlier status text
		/// and the Status property stay as they were. The watching marker always follows
		/// contact.IsWatching.
		/// </summary>
		public override void OnUIApplyToContact (Contact contact)
		{
			base.OnUIApplyToContact (contact);

			if (contact.StatusInfo != null)
                SetStatus(contact.Status, contact.StatusInfo);

            SetOccupation(contact.Occupation);

            MarkWatchingYou(contact.IsWatching);
		}
    }
}
