/*
 * Forwards each IChatUI call from the chat service to the contact list and the conversation
 * window, and routes invitations and challenges to a notification window as well when one has been
 * set. It registers with OmgMain.Chat in Start and unregisters in OnDestroy, so the service calls
 * it only while it exists. Clicks in the contact list and its context menu go back out through the
 * Chat property or the four request events. One StatusInfo is shared by the dropdown, the list and
 * the conversation. SetNotificationWindow must come before invitations arrive for them to reach
 * that window.
 */
using System;
using System.Collections.Generic;
using Assets.Art.UI.NewUI.Code.Chat.ContactList;
using Assets.Art.UI.NewUI.Code.Chat.Notifications;
using Assets.Code.Chat;
using Assets.Code.Game.UI.Chat.ContactList;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Pelnerix.OMG.UI.Chat
{
    /// <summary>
    /// The chat screen: the contact list and the conversation window, fed by the Chat service
    /// (IChatUI). A right click on a contact opens its menu; challenge, watch, kick and invite to
    /// watch are raised as events for the Chat to send. Invitations also go to the notification
    /// window, challenges only there. The header's status dropdown sets the player's status and the
    /// add-friend field invites a player by name.
    /// </summary>
    public class ChatUI : AnimatedMenu, IChatUI
    {
        /// <summary>
        /// Label, icon and colour of each chat status (indexed by ChatStatus).
        /// </summary>
        [Serializable]
        public class StatusInfo
        {
            /// <summary>
            /// Labels, icons and colours are parallel arrays indexed by the ChatStatus value. Any
            /// of them may be shorter than the enum, in which case ApplyStatus falls back.
            /// </summary>
            [SerializeField]
            private string[] m_labels = new string[0];

            [SerializeField]
            private Sprite[] m_icons = new Sprite[0];

            [SerializeField]
            private Color[] m_colors = new Color[0];

            /// <summary>
            /// Every target is optional and a null one is skipped, so callers update only the
            /// widgets they have.
            /// </summary>
            public void ApplyStatus(ChatStatus status, Text text, Image icon, Text userName = null, Image userPhoto = null)
            {
                int index = (int)status;
                // Example: with only two colours set, a status whose value is 3 gets white, its
                // enum name as label, and keeps its current icon.
                Color color = index < m_colors.Length ? m_colors[index] : Color.white;
                if (text != null)
                {
                    text.text = index < m_labels.Length ? m_labels[index] : status.ToString();
                    text.color = color;
                }
                if (icon != null && index < m_icons.Length)
                {
                    icon.sprite = m_icons[index];
                }
                // An offline user is greyed out.
                if (userName != null)
                {
                    userName.color = status == ChatStatus.Offline ? Color.grey : Color.white;
                }
                if (userPhoto != null)
                {
                    userPhoto.color = status == ChatStatus.Offline ? Color.grey : Color.white;
                }
            }
        }

        /// <summary>
        /// Raised from the contact context menu with the contact's name. This class sends nothing
        /// for them, so a subscriber must.
        /// </summary>
        public event Action<string> OnChallengeRequested;
        public event Action<string> OnWatchRequested;
        public event Action<string> OnKickWatcherRequested;
        public event Action<string> OnInviteToWatchRequested;

        [SerializeField]
        private ContactListWindow m_contactList;

        [SerializeField]
        private ChatConversationWindow m_conversation;

        [SerializeField]
        private ChatContactContextMenuUI m_contextMenuPrefab;

        [SerializeField]
        private StatusInfo m_statusInfo = new StatusInfo();

        [SerializeField]
        private StatusDropdown m_statusDropdown;

        [SerializeField]
        private InputField m_addFriendInput;

        [SerializeField]
        private Button m_addFriendButton;

        [SerializeField]
        private Text m_addFriendResult;

        /// <summary>
        /// Optional: every use checks it for null, so without it invitations and challenges skip
        /// that window.
        /// </summary>
        private NotificationUI m_notificationWindow;
        /// <summary>
        /// Set by ChatIsActive, and decides whether the context menu offers sending a message.
        /// </summary>
        private bool m_chatActive;
        /// <summary>
        /// Nesting counter shared by BeginEdit and EndEdit.
        /// </summary>
        private int m_editDepth;
        /// <summary>
        /// Only stored by SetMyOccupation and read back through MyOccupation.
        /// </summary>
        private ChatOccupation m_myOccupation;

        /// <summary>
        /// The dropdown, notification and context-menu callbacks call into it when they run, so it
        /// must be set by then.
        /// </summary>
        public IChat Chat { get; set; }

        /// <summary>
        /// True only while the conversation window is active in the hierarchy, so a hidden chat
        /// screen counts as having no conversation open.
        /// </summary>
        public bool HasConversationOpen
        {
            get { return m_conversation != null && m_conversation.gameObject.activeInHierarchy; }
        }

        public ChatOccupation MyOccupation
        {
            get { return m_myOccupation; }
        }

        /// <summary>
        /// base.Awake runs first, then the child events are hooked once for this instance.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            m_contactList.OnContactClick += OnContactClick;
            m_contactList.OnContactRightClick += OnContactRightClick;
            m_addFriendButton.onClick.AddListener(SendInvitation);
        }

        /// <summary>
        /// After the children's Awake: the chat feeds this screen from now on.
        /// </summary>
        private void Start()
        {
            // The lambda reads Chat only when the player picks a status, so Chat does not have to
            // be set yet at Start.
            m_statusDropdown.Initialize(m_statusInfo, status => Chat.ChangeStatus(status, true));
            // Without a chat service, this screen is never registered and never fed.
            if (OmgMain.Chat != null)
            {
                OmgMain.Chat.AddUI(this);
            }
        }

        private void OnDestroy()
        {
            if (OmgMain.Chat != null)
            {
                OmgMain.Chat.RemoveUI(this);
            }
        }

        /// <summary>
        /// Invites the name typed in the add-friend field; the answer (sent, or no such player) is
        /// shown below it.
        /// </summary>
        private void SendInvitation()
        {
            // Surrounding spaces are dropped, so an entry of only spaces counts as empty.
            string userName = m_addFriendInput.text.Trim();
            // When the name is empty or there is no Chat, nothing happens, and the old result text
            // stays.
            if (userName.Length == 0 || Chat == null)
            {
                return;
            }
            // Clears the previous answer at once. The callback later shows the sent or not-found
            // text, formatted with the name.
            m_addFriendResult.text = string.Empty;
            Chat.SendInviteTo(userName, sent => m_addFriendResult.text = GameSingleton.GetText(
                sent ? i18nTextKey.UI_CHAT_INVITE_SENT : i18nTextKey.UI_CHAT_INVITE_USER_NOT_FOUND, userName));
        }

        public void SetNotificationWindow(NotificationUI notificationWindow)
        {
            m_notificationWindow = notificationWindow;
        }

        /// <summary>
        /// Shows or hides the whole chat (hidden during the tutorial and in fights).
        /// </summary>
        public void setActive(bool active)
        {
            // Closes an open chat before hiding it, so hiding also leaves it closed.
            if (!active && IsOpen)
            {
                Close();
            }
            gameObject.SetActive(active);
        }

        public void SwitchOpen()
        {
            if (IsOpen)
            {
                Close();
            }
            else
            {
                Open();
            }
        }

        /// <summary>
        /// Once connected (the chat cleared everything before), the conversation sends through the
        /// chat again.
        /// </summary>
        public void ChatIsActive(bool active)
        {
            // The conversation's input follows the connection state both ways, but the
            // conversation is reinitialised only on activation.
            m_chatActive = active;
            m_conversation.SetInteractable(active);
            if (active)
            {
                // Given a fresh empty list on each activation, so anything shown before is
                // replaced.
                m_conversation.Initialize(new List<ChatMessage>(), Chat);
            }
        }

        public void AddInvitation(ChatUser user)
        {
            m_contactList.AddInvitation(user);
            if (m_notificationWindow != null)
            {
                // The accept and reject lambdas capture user and read Chat at click time.
                m_notificationWindow.AddInvitation(user, () => Chat.AcceptInvitation(user), () => Chat.RejectInvitation(user));
            }
        }

        public void AddInvitationSent(ChatUser user)
        {
            m_contactList.AddInvitationSent(user);
            if (m_notificationWindow != null)
            {
                m_notificationWindow.AddInvitationSent(user, () => Chat.CancelInvitation(user));
            }
        }

        public void RemoveInvitation(string userName)
        {
            m_contactList.RemoveInvitation(userName);
            if (m_notificationWindow != null)
            {
                m_notificationWindow.RemoveInvitation(userName);
            }
        }

        public void AddFriend(ChatUser user)
        {
            m_contactList.AddFriend(user);
        }

        public void RemoveFriend(string userName)
        {
            m_contactList.RemoveFriend(userName);
        }

        public void ChangeFriendStatus(string userName, ChatStatus status)
        {
            // The list entry and the conversation header both use the shared status info, so they
            // show the same label, icon and colour.
            m_contactList.ChangeContactStatus(userName, status, m_statusInfo);
            m_conversation.SetContactStatus(userName, status, m_statusInfo);
        }

        /// <summary>
        /// A challenge is answered (or cancelled) in the notification window; the conversation shows
        /// the other messages.
        /// </summary>
        public void AddMessage(string userName, ChatMessage message)
        {
            // The two casts separate challenges from every other message; a challenge goes to the
            // notification window, never to the conversation.
            var received = message as ChatMessageChallengeReceived;
            var sent = message as ChatMessageChallengeSent;
            if (received != null || sent != null)
            {
                // A received challenge offers accept and reject; otherwise the message is a sent
                // one, offering only cancel. Without a notification window a challenge is shown
                // nowhere, but the contact is still marked below.
                if (m_notificationWindow != null && received != null)
                {
                    m_notificationWindow.AddReceiveDefy(received.Sender, () => received.onAccept(), () => received.onReject());
                }
                else if (m_notificationWindow != null)
                {
                    m_notificationWindow.AddSendDefy(sent.Target, () => sent.onCancel());
                }
            }
            else
            {
                m_conversation.AddMessage(message);
            }
            // While the conversation is open the message is already in view, so no mark is set.
            // Otherwise the contact is marked with the message type and whether that user is
            // muted.
            if (!HasConversationOpen)
            {
                m_contactList.GetContact(userName).Foreach(
                    contact => contact.MarkMessageReceived(message.Type, Chat != null && Chat.IsMute(userName)));
            }
        }

        public void RemoveMessage(string userName, ChatMessage.Direction type)
        {
            // Same routing as AddMessage: challenge types go to the notification window, the rest
            // to the conversation.
            if (type == ChatMessage.Direction.ChallengeReceived || type == ChatMessage.Direction.ChallengeSent)
            {
                if (m_notificationWindow != null && type == ChatMessage.Direction.ChallengeReceived)
                {
                    m_notificationWindow.RemoveChallengedBy(userName);
                }
                else if (m_notificationWindow != null)
                {
                    m_notificationWindow.RemoveChallenged(userName);
                }
            }
            else
            {
                m_conversation.RemoveMessage(type);
            }
        }

        public void RemoveFriendMark(string userName, params ChatMessage.Direction[] types)
        {
            // With no types given, the contact keeps all its marks.
            m_contactList.GetContact(userName).Foreach(
                contact =>
                {
                    foreach (ChatMessage.Direction type in types)
                    {
                        contact.RemoveMarkMessageReceived(type);
                    }
                });
        }

        public void SetUser(string nickName, ChatStatus status)
        {
            // Your own name goes to the list header, and your own status to both the conversation
            // and the dropdown.
            m_contactList.SetUserName(nickName);
            m_conversation.SetStatus(status, m_statusInfo);
            m_statusDropdown.SetStatus(status, m_statusInfo);
        }

        public void Clear()
        {
            // Leaves the status dropdown and the notification window as they are.
            m_contactList.Clear();
            m_conversation.Clear();
        }

        public void ChangeFriendOccupation(string user, ChatOccupation occupation)
        {
            m_contactList.ChangeContactOccupation(user, occupation);
        }

        public void SetMyOccupation(ChatOccupation occupation)
        {
            m_myOccupation = occupation;
        }

        /// <summary>
        /// Roster changes between BeginEdit and EndEdit are shown once, at the last EndEdit.
        /// </summary>
        public void BeginEdit()
        {
            // Only the outermost BeginEdit hides the contact list. Example: Begin, Begin, End, End
            // hides the list at the first call and shows it at the last.
            if (m_editDepth++ == 0)
            {
                m_contactList.gameObject.SetActive(false);
            }
        }

        public void EndEdit()
        {
            // An EndEdit without a matching BeginEdit is ignored, so the counter never drops below
            // zero.
            if (m_editDepth > 0 && --m_editDepth == 0)
            {
                m_contactList.gameObject.SetActive(true);
            }
        }

        public void ClearRoster()
        {
            // Unlike Clear, this leaves the conversation untouched.
            m_contactList.RemoveAllContacts();
        }

        public void AddOpponent(string userName, bool alreadyFriend, UnityAction action)
        {
            OpponentContactItemUI item = m_contactList.AddOpponent(userName);
            // An opponent who is already a friend gets no add button; otherwise the given action
            // runs when the button is clicked.
            if (alreadyFriend)
            {
                item.HideAddToFriendButton();
            }
            else
            {
                item.onClickAddToFriend.AddListener(action);
            }
        }

        public void MarkFriendAsWatching(string name, bool isWatching)
        {
            m_contactList.MarkFriendAsWatching(name, isWatching);
        }

        private void OnContactClick(Contact contact)
        {
            m_conversation.ChangeTargetUser(contact.User.NameUID);
            // Opening a conversation clears only the Receive mark; any other marks stay.
            RemoveFriendMark(contact.User.NameUID, ChatMessage.Direction.Receive);
        }

        private void OnContactRightClick(Contact contact)
        {
            // With no prefab or no Chat, a right click does nothing.
            if (m_contextMenuPrefab == null || Chat == null)
            {
                return;
            }
            string name = contact.User.NameUID;
            // A new menu is made on each right click, parented to this screen with
            // worldPositionStays false, so it is laid out in the screen's local space.
            ChatContactContextMenuUI menu = Instantiate(m_contextMenuPrefab, transform, false);
            // Sending needs the chat to be active and the contact to be online. Kicking needs the
            // contact's IsWatching flag.
            menu.SetCanSendMessage(m_chatActive && !contact.Offline);
            menu.SetMutable(!Chat.IsMute(name));
            menu.SetDefiable(Chat.IsDefiable(name));
            menu.SetWatchable(Chat.IsWatchable(name));
            menu.SetKickable(contact.IsWatching);
            menu.SetInvitable(Chat.IsInvitable(name));

            // Send reuses the left-click path, which opens the conversation and clears the Receive
            // mark.
            menu.onSendClick.AddListener(() => OnContactClick(contact));
            menu.onMuteClick.AddListener(() => Chat.MuteFriend(name, true));
            menu.onUnmuteClick.AddListener(() => Chat.MuteFriend(name, false));
            menu.onRemoveClick.AddListener(() => Chat.RemoveFriend(contact.User));
            // The name is captured when the menu is built, but the event is read at click time, so
            // handlers added in the meantime are called too.
            menu.onDefyClick.AddListener(() => Raise(OnChallengeRequested, name));
            menu.onWatchClick.AddListener(() => Raise(OnWatchRequested, name));
            menu.onKickWatcherClick.AddListener(() => Raise(OnKickWatcherRequested, name));
            menu.onInviteToWatchClick.AddListener(() => Raise(OnInviteToWatchRequested, name));
        }

        private static void Raise(Action<string> handler, string name)
        {
            // With no subscribers, the click does nothing.
            if (handler != null) handler(name);
        }
    }
}
