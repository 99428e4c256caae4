/*
 * Keeps the local chat state for a game client: the friend roster, presence, occupations, friend
 * invitations, challenges and the friends allowed to watch or currently watching, and mirrors
 * every change to each registered chat UI. Awake finds the connection and Start wraps it in a
 * ChatFrame, registering one enqueued handler per server message type plus session and network
 * callbacks. Server messages update the lists and dictionaries, then fan out to m_uis. Session
 * errors and network drops all go through TryReconnect, which throttles attempts with
 * m_reconnectInterval. Occupations, both the player's own and each friend's, decide what
 * IsDefiable, IsWatchable and IsInvitable allow.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using static com.pelnerix.chat.Protocol;

using Pelnerix.OMG.Network;
using Pelnerix.OMG.UI.Chat;
using static Pelnerix.Spin.CommonMessages;
using Pelnerix.Spin.Connector.Network;
using UnityEngine;
using Assets.Art.UI.NewUI.Code.Chat.Notifications;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Main;
using static Pelnerix.Spin.Sessions.PelnerixAuthProtocol;
using Pelnerix.Framework.Helpers.Extensions;
using Object = UnityEngine.Object;

namespace Assets.Code.Chat
{
    /// <summary>
    /// Registers itself as OmgMain.Chat in Awake. Every method that calls m_frame depends on Start
    /// having already built it.
    /// </summary>
    public class Chat : MonoBehaviour, IChat
    {
        /// <summary>
        /// Seconds between reconnect attempts. After five delayed tries, DelayedTryReconnect waits
        /// ten times this, so the default 2 becomes 20 seconds.
        /// </summary>
        [SerializeField]
        float m_reconnectInterval = 2;

        /// <summary>
        /// Every state change below is pushed to each of these through ForEach, so all attached UIs
        /// show the same state.
        /// </summary>
        readonly IList<IChatUI> m_uis = new List<IChatUI>();
        /// <summary>
        /// Friend roster. Lookups go through GetFriend, which matches names with UserNameEquals and
        /// ignores case.
        /// </summary>
        readonly List<ChatUser> m_users = new List<ChatUser>();
        /// <summary>
        /// Holds only the messages that AddMessage accepted, meaning those whose other party is a
        /// known friend. GetTalkingUser reads it from the newest entry back.
        /// </summary>
        readonly List<ChatMessage> m_messages = new List<ChatMessage>();
        /// <summary>
        /// Presence of other users by name, using the default case-sensitive dictionary comparer.
        /// GetUserStatus treats a missing name as Offline.
        /// </summary>
        readonly IDictionary<string, ChatStatus> m_usersStatus = new Dictionary<string, ChatStatus>();
        /// <summary>
        /// Occupations of other users only; the player's own is kept in m_myOccupation. A value can
        /// be null when an EndpointOccupations message carried an empty list.
        /// </summary>
        readonly IDictionary<string, ChatOccupation> m_usersOccupation = new Dictionary<string, ChatOccupation>();
        /// <summary>
        /// AddOpponent removes a name before adding it, so each name appears once and the most
        /// recent opponent is last.
        /// </summary>
        readonly List<string> m_opponents = new List<string>();
        /// <summary>
        /// Friend invitations received and not yet answered, filled by AddInvite and emptied by
        /// RemoveInvite.
        /// </summary>
        readonly IList<string> m_receiveInvitationsFrom = new List<string>();
        /// <summary>
        /// Friend invitations this player sent and that are still pending. SendInviteTo checks it
        /// so the same invite is not sent twice.
        /// </summary>
        readonly IList<string> m_sentInvitationsTo = new List<string>();

        /// <summary>
        /// Any incoming message that starts with this prefix is handled as a command in
        /// OnUserMessage and never appears as chat text.
        /// </summary>
        readonly string CHAT_CMD_PREFIX = "#cmd:";
        /// <summary>
        /// Sent as the whole message text, prefix plus this name, by InviteToWatchRequest.
        /// </summary>
        readonly string INVITE_TO_WATCH_CMD = "inviteToWatch";

        //friend can be challange or watch by current player
        readonly HashSet<string> m_challengeSentTo = new HashSet<string>();
        /// <summary>
        /// A name stays here while a received challenge is pending, so OnChallengeReceived ignores
        /// repeat challenges from the same user.
        /// </summary>
        readonly HashSet<string> m_challengeReceivedFrom = new HashSet<string>();
        //friend can't be watch by current player (even if pop send fight 2v2 for example)
        readonly HashSet<string> m_notAllowedWatcher = new HashSet<string>();
        /// <summary>
        /// SetAllowedWatcher keeps a name in at most one of m_allowedWatcher and
        /// m_notAllowedWatcher.
        /// </summary>
        readonly HashSet<string> m_allowedWatcher = new HashSet<string>();
        //friend watching the current player fight;
        readonly HashSet<string> m_watchers = new HashSet<string>();

        /// <summary>
        /// The pending DelayedTryReconnect, or null. TryReconnect stops it before scheduling
        /// another, so at most one runs at a time.
        /// </summary>
        Coroutine m_reconnectCoroutine;
        /// <summary>
        /// Value of Time.realtimeSinceStartup at the last real connection attempt; used to space
        /// attempts by m_reconnectInterval.
        /// </summary>
        float m_lastConnectionTime;
        public event System.Action<string> OnChallengeRequested;
        public event System.Action<string> OnWatchRequested;
        public event System.Action<string> OnKickWatcher;

        /// <summary>
        /// Created in Start and null until then.
        /// </summary>
        ChatFrame m_frame;
        IChatConnection m_connection;
        /// <summary>
        /// Nullable so ChangeStatus can tell the very first status, which it does not send as an
        /// occupation, from later changes.
        /// </summary>
        ChatStatus? m_myStatus;
        string m_myName;
        /// <summary>
        /// The player's own occupation. Connected and Disconnected reset it to null, so the next
        /// SetMyOccupation is never skipped as unchanged. While it is null, IsDefiable returns
        /// false.
        /// </summary>
        ChatOccupation m_myOccupation;
        /// <summary>
        /// Set when the player picks Offline through ChangeStatus with manual true. While it is
        /// set, TryReconnect does nothing.
        /// </summary>
        bool m_manualOffline;
        /// <summary>
        /// Counts delayed reconnect tries to lengthen the wait; OnAuthSuccess resets it to zero.
        /// </summary>
        int m_reconnectionTry;

        public List<ChatUser> Users {get{return m_users;}}

        public void Connect(ServiceId chatService, UrlsConf.ServerData chatServer)
        {
            // Clears the previous session's roster, messages and invitations before connecting, so
            // they don't mix with the roster the new session queries.
            Clear();
            m_frame.SetChatService(chatService);
            m_frame.ConnectWithCredentials(chatServer);
        }

        public void Disconnect()
        {
            // Logs the user out of chat before dropping the transport, then marks every UI
            // inactive.
            m_frame.DisconnectUser();
            m_frame.Disconnect();
            SetActive(false);
        }

        public void AddUI(ChatUI ui)
        {
            m_uis.Add(ui);
            ui.Chat = this;
            // A UI added later starts with the current connection state instead of a default.
            ui.ChatIsActive(m_connection != null && m_connection.ConnectionState == ConnectionStatus.Connected);
            ui.OnChallengeRequested += ChallengeRequested;
            ui.OnWatchRequested += WatchRequested;
            ui.OnKickWatcherRequested += KickWatcherRequested;
            ui.OnInviteToWatchRequested += InviteToWatchRequest;

            // Replays the current watchers so a UI created during a fight shows them as watching.
            foreach(var watcher in m_watchers)
                ui.MarkFriendAsWatching(watcher, true);
        }

        public void RemoveUI(ChatUI ui)
        {
            // Unsubscribes exactly the four handlers AddUI attached, so a removed UI no longer
            // raises requests here.
            m_uis.Remove(ui);
            ui.OnChallengeRequested -= ChallengeRequested;
            ui.OnWatchRequested -= WatchRequested;
            ui.OnKickWatcherRequested -= KickWatcherRequested;
            ui.OnInviteToWatchRequested -= InviteToWatchRequest;


        }

        private void ChallengeRequested(string name)
        {
            OnChallengeRequested.SafeInvoke(name);
        }

        /// <summary>
        /// client -> server
        /// </summary>
        /// <param name="name"></param>
        public void InviteToWatchRequest(string name)
        {
            // Only goes ahead while the player is in a game and the friend is Available and not
            // busy with their own game, matchmaking, tournament or tutorial.
            if(IsInvitable(name))
            {
                // Marks the friend as allowed before the invite is sent, so
                // IsFriendAllowAsWatcherEvenIfDisable is already true when they come to watch.
                SetAllowedWatcher(name, true);
                // The command travels as a normal chat message; the receiver's OnUserMessage
                // recognises the prefix and shows a notification instead of text.
                m_frame.TellUser(CHAT_CMD_PREFIX + INVITE_TO_WATCH_CMD, name);
            }
        }

        public void WatchRequested(string name)
        {
            if(IsWatchable(name))
            {
                OnWatchRequested.SafeInvoke(name);
            }
        }

        private void KickWatcherRequested(string name)
        {
            // Only a current watcher can be kicked. Marking them not allowed makes
            // IsFriendAllowAsWatcher false for them until SetMyOccupation clears the lists.
            if(IsWatching(name))
            {
                SetAllowedWatcher(name, false);
                OnKickWatcher.SafeInvoke(name);
                MarkFriendAsWatching(name, false);
            }
        }

        public void Clear()
        {
            // Occupations, watchers, watcher permissions and opponents are kept; only
            // roster-related and challenge state is reset here.
            m_uis.ForEach(ui=>ui.Clear());
            m_users.Clear();
            m_messages.Clear();
            m_usersStatus.Clear();
            m_receiveInvitationsFrom.Clear();
            m_sentInvitationsTo.Clear();
            m_challengeReceivedFrom.Clear();
            m_challengeSentTo.Clear();
        }

        void SetActive(bool active)
        {
            m_uis.ForEach(ui=>ui.ChatIsActive(active));
        }

        void Awake()
        {
            // If no ChatConnection exists, the component disables itself so Update stops, and
            // Start returns early on the null connection.
            OmgMain.Chat = this;
            m_connection = FindObjectOfType<ChatConnection>();
            if (m_connection == null)
            {
                Debug.LogError("No connection for chat");
                enabled = false;
            }
        }

        void Start()
        {
            if (m_connection == null)
                return;
            // Each handler is run as an enqueued coroutine. All the handlers here finish in one
            // step with yield break.
            m_frame = new ChatFrame(m_connection);
            m_frame.WhenReceiveEnqueue<Pelnerix.Spin.Sessions.PelnerixAuthProtocol.AuthSuccess>(OnAuthSuccess);
            m_frame.WhenReceiveEnqueue<InviteSent>(OnInviteSent);
            m_frame.WhenReceiveEnqueue<InviteAccepted>(OnInviteAccepted);
            m_frame.WhenReceiveEnqueue<InviteRejected>(OnInviteRejected);
            m_frame.WhenReceiveEnqueue<InviteCancelled>(OnInviteCanceled);
            m_frame.WhenReceiveEnqueue<FriendRemoved>(OnFriendRemoved);
            m_frame.WhenReceiveEnqueue<FriendGroupSet>(OnFriendGroupSet);
            m_frame.WhenReceiveEnqueue<GroupAdded>(OnGroupAdded);
            m_frame.WhenReceiveEnqueue<GroupDeleted>(OnGroupDeleted);
            m_frame.WhenReceiveEnqueue<FriendAliasSet>(OnFriendAliasSet);
            m_frame.WhenReceiveEnqueue<Roster>(OnRoster);
            m_frame.WhenReceiveEnqueue<Connected>(OnConnected);
            m_frame.WhenReceiveEnqueue<Disconnected>(OnDisconnected);
            m_frame.WhenReceiveEnqueue<UserPresence>(OnUserPresence);
            m_frame.WhenReceiveEnqueue<UserOffline>(OnUserOffline);
            m_frame.WhenReceiveEnqueue<EndpointOccupations>(OnEndpointOccupations);
            m_frame.WhenReceiveEnqueue<UserMessage>(OnUserMessage);
            // The session and network callbacks drive the login sequence and the reconnect loop.
            m_frame.SessionSuccessfullyCreated += OnSessionSuccessfullyCreated;
            m_frame.SessionCreationError += OnSessionCreationError;
            m_frame.ConnectionError += OnConnectionError;
            m_frame.NetworkDisconnection += OnNetworkDisconnection;

        }

        void OnSessionSuccessfullyCreated(Pelnerix.Spin.ProxyProtocol.SessionCreationResult result)
        {
            // Order: log the user in, publish an occupation (Idle when none is known yet), then
            // ask for the roster, which OnRoster turns into friends and invites.
            m_frame.ConnectUser();
            m_frame.SetEndPointOccupation(m_myOccupation == null ? ChatOccupation.Idle.Occupation: m_myOccupation.Occupation);
            m_frame.QueryRoster();
        }

        void OnSessionCreationError(Pelnerix.Spin.ProxyProtocol.SessionCreationResult result)
        {
            // Every failure path calls TryReconnect with forceDeactivate left true, so the UIs are
            // shown as inactive while retrying.
            TryReconnect();
        }

        void OnConnectionError()
        {
            TryReconnect();
        }

        void OnNetworkDisconnection(Pelnerix.Spin.ProxyProtocol.Disconnection disconnection)
        {
            TryReconnect();
        }

        void Update()
        {
            if (m_connection != null)
            {
                // Set every frame while a connection exists.
                m_connection.KeepAlive = true;
            }
        }

        IEnumerator OnAuthSuccess(AuthSuccess msg)
        {
            // A successful login ends the backoff: the next delayed retry starts counting from one
            // again.
            m_reconnectionTry = 0;
            // This nickname is what IsMe compares against, so any message handled before this sees
            // no match for the player.
            m_myName = msg.NickName;
            // Asks the main state machine to push the current occupation once the player's name is
            // known.
            if (MainStateMachine.Instance)
                MainStateMachine.Instance.SetCurrentChatOccupation();
            yield break;
        }


        void TryReconnect(bool forceDeactivate = true)
        {
            // Once connected, any pending retry is cancelled and nothing more happens.
            if(IsConnected)
            {
                if(m_reconnectCoroutine != null)
                    StopCoroutine(m_reconnectCoroutine);
                m_reconnectCoroutine = null;
                return;
            }
            // A player who chose to go offline is never reconnected automatically.
            if(m_manualOffline)
                return;
            if(forceDeactivate)
                SetActive(false);
            // Cancels an earlier scheduled retry so that only one stays pending.
            if(m_reconnectCoroutine != null)
            {
                StopCoroutine(m_reconnectCoroutine);
                m_reconnectCoroutine = null;
            }
            float now = Time.realtimeSinceStartup;
            // With an interval of 2 and the last attempt at 10.0, a call at 11.0 fails 11 < 12 and
            // schedules a delayed retry. When that retry runs after 2 seconds, at 13.0, it
            // connects.
            if(now < m_lastConnectionTime + m_reconnectInterval)
            {
                m_reconnectCoroutine = StartCoroutine(DelayedTryReconnect(forceDeactivate));
            }
            else
            {
                Debug.Log("Chat try reconnection! ");
                m_lastConnectionTime = now;
                // The real attempt is handed to the OmgChatConnector on the same GameObject; its
                // time is recorded first so calls soon after are delayed.
                var connector = GetComponent<OmgChatConnector>();
                connector.ConnectChat();

            }
        }

        IEnumerator DelayedTryReconnect(bool forceDeactivate)
        {
            // The counter goes up before the wait, so the sixth delayed try in a row is the first
            // to use the longer delay.
            ++m_reconnectionTry;
            float delay = m_reconnectInterval;
            if(m_reconnectionTry > 5)
                delay *= 10;
            yield return new WaitForSeconds(delay);
            // Runs the whole check again, so a connection made during the wait ends the loop.
            TryReconnect(forceDeactivate);
        }

        void OnDestroy()
        {
            if (m_frame != null)
            {
                // Logs the user out only if still connected, then disposes the frame and detaches
                // the four event handlers.
                if (m_connection.ConnectionState == ConnectionStatus.Connected)
                {
                    m_frame.DisconnectUser();
                }
                m_frame.Dispose();

                m_frame.SessionSuccessfullyCreated -= OnSessionSuccessfullyCreated;
                m_frame.SessionCreationError -= OnSessionCreationError;
                m_frame.ConnectionError -= OnConnectionError;
                m_frame.NetworkDisconnection -= OnNetworkDisconnection;
            }
        }

        IEnumerator OnConnected(Connected msg)
        {
            // Resetting the occupation to null makes the next SetMyOccupation publish it again,
            // even if it matches the one before.
            SetActive(true);
            m_myOccupation = null;
            yield break;
        }

        IEnumerator OnDisconnected(Disconnected msg)
        {
            SetActive(false);
            m_myOccupation = null;
            yield break;
        }

        IEnumerator OnUserPresence(UserPresence msg)
        {
            // The presence message carries an occupation, which is mapped to a ChatStatus for the
            // roster.
            var status = msg.Occupation.ToChatStatus();
            SetUserPresence(msg.User, status);
            yield break;
        }

        IEnumerator OnUserOffline(UserOffline msg)
        {
            SetUserPresence(msg.User, ChatStatus.Offline);
            // A friend going offline also drops any pending challenge in either direction.
            CleanChallengeInvitation(msg.User);
            yield break;
        }

        IEnumerator OnEndpointOccupations(EndpointOccupations msg)
        {
            // Only the first occupation in the list is used. An empty list stores null, which
            // IsDefiable treats as not challengeable.
            EndpointOccupation occupation = msg.OccupationsList.FirstOrDefault();
            SetUserOccupation(msg.User, occupation == null ? null : occupation.ToChatOccupation());
            yield break;
        }

        IEnumerator OnUserMessage(UserMessage msg)
        {
            // Messages carrying the player's own name are logged and never added.
            if (IsMe(msg.FromUser))
            {
                Debug.LogError("Message from me!");
            }
            else
            {
                // Any message with the command prefix ends here, known command or not, so none of
                // them reach the message history.
                if(msg.Message.StartsWith(CHAT_CMD_PREFIX))
                {
                    if(msg.Message.StartsWith(CHAT_CMD_PREFIX + INVITE_TO_WATCH_CMD))
                    {
                        // The notification's accept action raises OnWatchRequested with the
                        // sender's name. GetFriend can return null if the sender is not in the
                        // roster.
                        NotificationUI notif = UICreator.Instance.GetUI<NotificationUI>(ResourcesLoader.UIMenu.NotificationUI);
                        if(notif != null)
                        {
                            notif.AddInvitationToWatch(GetFriend(msg.FromUser), 
                                        ()=> OnWatchRequested.SafeInvoke(msg.FromUser));
                        }
                    }
                    yield break;
                }
                AddMessageFrom(msg.FromUser, msg.Message);
            }
        }

        IEnumerator OnInviteSent(InviteSent msg)
        {
            // AddInvite uses IsMe on the sender to decide between a sent and a received
            // invitation.
            AddInvite(msg.FromUser, msg.ToUser);
            yield break;
        }

        IEnumerator OnInviteAccepted(InviteAccepted msg)
        {
            // Whichever side accepted, the other party becomes a friend: the receiver when this
            // player sent the invite, otherwise the sender.
            RemoveInvite(msg.FromUser, msg.ToUser);
            if (IsMe(msg.FromUser))
            {
                AddFriend(msg.ToUser);
            }
            else
            {
                AddFriend(msg.FromUser);
            }
            yield break;
        }

        IEnumerator OnInviteRejected(InviteRejected msg)
        {
            RemoveInvite(msg.FromUser, msg.ToUser);
            yield break;
        }

        IEnumerator OnInviteCanceled(InviteCancelled msg)
        {
            RemoveInvite(msg.FromUser, msg.ToUser);
            yield break;
        }

        IEnumerator OnFriendRemoved(FriendRemoved msg)
        {
            // Removes the roster entry, pending challenges and presence. The occupation entry for
            // that name is kept.
            m_users.RemoveAll(u => u.NameUID == msg.Friend);
            CleanChallengeInvitation(msg.Friend);
            m_usersStatus.Remove(msg.Friend);
            m_uis.ForEach(ui => ui.RemoveFriend(msg.Friend));
            yield break;
        }

        IEnumerator OnFriendGroupSet(FriendGroupSet msg)
        {
            Debug.Log("TODO FriendGroupSet "+msg.Friend+" in "+msg.Group);
            yield break;
        }

        IEnumerator OnGroupAdded(GroupAdded msg)
        {
            Debug.Log("TODO GroupAdded "+msg.Group);
            yield break;
        }

        IEnumerator OnGroupDeleted(GroupDeleted msg)
        {
            Debug.Log("TODO OnGroupDeleted "+msg.Group);
            yield break;
        }

        IEnumerator OnFriendAliasSet(FriendAliasSet msg)
        {
            Debug.Log("TODO OnFriendAliasSet "+msg.Friend+" alias="+msg.Alias);
            yield break;
        }

        IEnumerator OnRoster(Roster msg)
        {
            // BeginEdit and EndEdit bracket the whole rebuild so the UIs can apply it as one
            // batch. AddFriend skips names already in m_users.
            m_uis.ForEach(ui=> ui.BeginEdit());
            m_uis.ForEach(ui => ui.ClearRoster());
            msg.FriendsList.ForEach(f => AddFriend(f.User, f.Group));
            msg.InvitesList.ForEach(i => AddInvite(i.FromUser, i.ToUser));
            m_uis.ForEach(ui=> ui.EndEdit());
            yield break;
        }

        public IEnumerator OnChallengeReceived(string userName, Action<string> a, System.Action<string> r)
        {
            // A second challenge from a user who already has one pending is ignored. The name is
            // recorded even when no message can be shown.
            if (m_challengeReceivedFrom.Contains(userName))
                yield break;
            m_challengeReceivedFrom.Add(userName);

            // Both closures clear the pending state and remove the challenge message before
            // calling the caller's callback with the user name.
            Action accept = () =>
            {
                AcceptChallengeFrom(userName, a);
            };
            Action reject = () =>
            {
                RejectChallengeFrom(userName, r);
            };

            string message = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.UI_CHAT_DEFI_BY_SOMEONE, userName);
            ChatUser user = GetFriend(userName);
            if (user != null)
            {
                // Added straight to the UIs rather than through AddMessage, so challenge messages
                // never enter m_messages or GetTalkingUser.
                var chatMessage = new ChatMessageChallengeReceived(user, null, message, accept, reject);
                m_uis.ForEach(ui => ui.AddMessage(userName, chatMessage));
            }
        }

        void AcceptChallengeFrom(string userName, System.Action<string> acceptAction)
        {
            // Removing the name first lets a later challenge from the same user be shown again.
            m_challengeReceivedFrom.Remove(userName);
            RemoveMessage(userName, ChatMessage.Direction.ChallengeReceived);
            acceptAction.SafeInvoke(userName);
        }

        void RejectChallengeFrom(string userName, System.Action<string> rejectAction)
        {
            m_challengeReceivedFrom.Remove(userName);
            RemoveMessage(userName, ChatMessage.Direction.ChallengeReceived);
            rejectAction.SafeInvoke(userName);
        }

        public void ChallengeWith(string userName, System.Action<string> cancelAction)
        {
            // A second challenge to the same user while one is pending is ignored; the closure
            // lets the UI cancel it.
            if (m_challengeSentTo.Contains(userName))
                return;
            m_challengeSentTo.Add(userName);
            Action a = () =>
            {
                CancelChallengeWith(userName, cancelAction);
            };
            string message = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.UI_CHAT_DEFI_SOMEONE, userName);
            ChatUser user = GetFriend(userName);
            if (user != null)
            {
                var chatMessage = new ChatMessageChallengeSent(null, user, message,  a);
                m_uis.ForEach(ui => ui.AddMessage(userName, chatMessage));
            }
        }

        public void CancelChallengeWith(string userName, System.Action<string> cancelAction = null)
        {
            // Clears both directions and both message kinds, so the same call also ends a
            // challenge received from that user.
            m_challengeSentTo.Remove(userName);
            m_challengeReceivedFrom.Remove(userName);
            RemoveMessage(userName, ChatMessage.Direction.ChallengeSent);
            RemoveMessage(userName, ChatMessage.Direction.ChallengeReceived);
            cancelAction.SafeInvoke(userName);

        }

        void RemoveMessage(string userName, ChatMessage.Direction type)
        {
            // Removes both the message of that kind and the matching mark on the friend entry in
            // each UI.
            m_uis.ForEach(ui => ui.RemoveMessage(userName, type));
            m_uis.ForEach(ui => ui.RemoveFriendMark(userName, type));
        }

        public void CleanChallengeInvitation(string userName)
        {
            // Clears only the pending sets and leaves the UI messages as they are.
            m_challengeSentTo.Remove(userName);
            m_challengeReceivedFrom.Remove(userName);
        }


        /// <summary>
        /// True only if the friend is online, has no pending challenge from this player, this
        /// player's occupation allows challenges and the friend's known occupation does too. An
        /// unknown occupation gives false.
        /// </summary>
        public bool IsDefiable(string userName)
        {
            if (GetUserStatus(userName) == ChatStatus.Offline)
                return false;
            if (m_challengeSentTo.Contains(userName))
                return false;

            if (m_myOccupation == null || !m_myOccupation.CanBeChallenged)
                return false;
            ChatOccupation occupation = m_usersOccupation.GetIfExists(userName);
            return occupation != null && occupation.CanBeChallenged;
        }

        /// <summary>
        /// The friend must be online and in a game, while this player is not in a tutorial, a game
        /// or matchmaking.
        /// </summary>
        public bool IsWatchable(string userName)
        {
            if (GetUserStatus(userName) == ChatStatus.Offline)
                return false;
            ChatOccupation occupation = m_usersOccupation.GetIfExists(userName);
            if(occupation != ChatOccupation.InGame)
                return false;
            if(m_myOccupation == ChatOccupation.InTutorial 
                || m_myOccupation == ChatOccupation.InGame
                || m_myOccupation == ChatOccupation.InMatchMaking)
                return false;
            // While this player is spectating, the player being watched cannot be picked again,
            // nor, in a double spectate, their opponent.
            if(OmgMain.FightInfo != null && OmgMain.FightInfo.IsSpectator)
            {
                if(OmgMain.FightInfo.Allied.Nickname == userName)
                    return false;
                if(OmgMain.FightInfo.IsDoubleSpectator && OmgMain.FightInfo.OpponentNickname == userName)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Opposite side of IsWatchable: this player must be in a game and the friend Available,
        /// not already watching, and not busy with their own game, matchmaking, tournament or
        /// tutorial.
        /// </summary>
        public bool IsInvitable(string userName)
        {
            if(m_myOccupation != ChatOccupation.InGame)
                return false;
            if(GetUserStatus(userName) != ChatStatus.Available)
                return false;
            if(m_watchers.Contains(userName))
                return false; // already watchers
            ChatOccupation occupation = m_usersOccupation.GetIfExists(userName);
            if(occupation == ChatOccupation.InGame
               || occupation == ChatOccupation.InMatchMaking
               || occupation == ChatOccupation.InTournament
               || occupation == ChatOccupation.InTutorial)
                return false;
            return true;
        }

        void AddInvite(string fromUser, string toUser)
        {
            if (IsMe(fromUser))
            {
                Debug.Log("Invitation to " + toUser + ": waiting for answer");
                m_sentInvitationsTo.Add(toUser);
                // The UI gets a new ChatUser with an empty group, since the invitee is not yet a
                // friend.
                m_uis.ForEach(ui => ui.AddInvitationSent(new ChatUser(toUser, "")));
            }
            else
            {
                m_receiveInvitationsFrom.Add(fromUser);
                m_uis.ForEach(ui => ui.AddInvitation(new ChatUser(fromUser, "")));
            }
        }

        void RemoveInvite(string fromUser, string toUser)
        {
            // Mirrors AddInvite: the player's own invites are keyed by the receiver, others' by
            // the sender.
            if (IsMe(fromUser))
            {
                m_sentInvitationsTo.Remove(toUser);
                m_uis.ForEach(ui => ui.RemoveInvitation(toUser));
            }
            else
            {
                m_receiveInvitationsFrom.Remove(fromUser);
                m_uis.ForEach(ui => ui.RemoveInvitation(fromUser));
            }
        }

        public ChatUser GetFriend(string userName, bool alsoAlias = false)
        {
            // Matches the unique name first. Only if that fails and alsoAlias is set does it fall
            // back to DisplayedName.
            var friend = m_users.FirstOrDefault(c => UserNameEquals(c.NameUID, userName));
            if(friend == null && alsoAlias)
                return m_users.FirstOrDefault(c => UserNameEquals(c.DisplayedName, userName));
            return friend;
        }

        void AddFriend(string userName, string group = "")
        {
            // A name already present in any case is not added again, and its existing group is
            // left unchanged.
            if(!HasFriend(userName))
            {
                var chatUser = new ChatUser(userName, group);
                m_users.Add(chatUser);
                m_uis.ForEach(ui => ui.AddFriend(chatUser));
            }
        }

        public bool HasFriend(string name)
        {
            return GetFriend(name) != null;
        }

        void SetAllowedWatcher(string name, bool allowed)
        {
            // Moves the name between the two permission sets, so it is never in both.
            if(allowed)
            {
                m_notAllowedWatcher.Remove(name);
                m_allowedWatcher.Add(name);
            }
            else
            {
                m_allowedWatcher.Remove(name);
                m_notAllowedWatcher.Add(name);
            }
        }

        public bool IsFriendAllowAsWatcher(string name)
        {
            // Friends are allowed by default and blocked only after a kick.
            return HasFriend(name) && !m_notAllowedWatcher.Contains(name);
        }

        public bool IsFriendAllowAsWatcherEvenIfDisable(string name)
        {
            // Stricter check: true only for friends explicitly invited through
            // InviteToWatchRequest.
            return HasFriend(name) && m_allowedWatcher.Contains(name);
        }

        public void MarkFriendAsWatching(string name, bool isWatching)
        {
            if(!isWatching)
                m_watchers.Remove(name);
            else
                m_watchers.Add(name);
            // The UIs are told even when the set did not change.
            m_uis.ForEach(ui=>ui.MarkFriendAsWatching(name, isWatching));
        }
        public void ClearFriendWatching()
        {
            // Tells the UIs before clearing; the loop only reads the set, so no copy is needed.
            foreach(var watcher in m_watchers)
                m_uis.ForEach(ui=>ui.MarkFriendAsWatching(watcher, false));
            m_watchers.Clear();
        }
        public bool IsWatching(string name)
        {
            return m_watchers.Contains(name);
        }

        void SetUserOccupation(string user, ChatOccupation occupation)
        {
            if (!IsMe(user))
            {
                // The watcher check below runs after the UIs are updated. A watcher whose
                // occupation is no longer InSpectator is taken out of m_watchers.
                m_usersOccupation[user] = occupation;
                m_uis.ForEach(ui => ui.ChangeFriendOccupation(user, occupation));
                if(m_watchers.Contains(user) && occupation != ChatOccupation.InSpectator)
                {
                    m_watchers.Remove(user);
                }
            }
            else
            {
                // The player's own occupation sent back by the server is stored directly, without
                // the side effects of SetMyOccupation.
                m_myOccupation = occupation;
            }
        }

        void SetUserPresence(string user, ChatStatus status)
        {
            string userName = user;
            if (IsMe(user))
            {
                m_uis.ForEach(ui => ui.SetUser(userName, status));
                // Presence about the player updates the status with manual false, so it never
                // changes m_manualOffline.
                ChangeStatus(status, false);
            }
            else
            {
                m_usersStatus[userName] = status;
                m_uis.ForEach(ui => ui.ChangeFriendStatus(userName, status));
            }
        }

        void AddMessageFrom(string userName, string message)
        {
            var user = GetFriend(userName);
            // Incoming text is stored with the friend as sender and no target. The friend can be
            // null; AddMessage then rejects it.
            var chatMessage = new ChatMessage(user, null, message, ChatMessage.Direction.Receive);
            AddMessage(userName, chatMessage);
        }

        void AddMessage(string userName, ChatMessage chatMessage)
        {
            // Challenge messages are dropped while this player's occupation does not allow
            // challenges.
            if(chatMessage.Type == ChatMessage.Direction.ChallengeReceived
               && !m_myOccupation.CanBeChallenged)
            {
                Debug.LogWarning("Receive Challenge but in occupation: "+m_myOccupation.Occupation);
                return;
            }
            ChatUser user = GetFriend(userName);
            if (user != null)
            {
                // Only messages whose other party is a known friend are stored and shown; others
                // are logged and discarded.
                m_messages.Add(chatMessage);
                m_uis.ForEach(ui => ui.AddMessage(userName, chatMessage));
            }
            else
            {
                Debug.LogError("User unknow " + userName);
            }
        }

        bool IsMe(string user)
        {
            // Exact, case-sensitive comparison with the nickname from AuthSuccess, unlike
            // UserNameEquals.
            return user == m_myName;
        }

        public void ChangeStatus(ChatStatus status, bool manual=false)
        {
            // Setting the same status again does nothing, including the manual-offline
            // bookkeeping.
            if(m_myStatus == status)
                return;
            var myPrevStatus = m_myStatus;
            // The flag is set before TryReconnect runs below; otherwise going back online by hand
            // would be blocked by the old offline flag.
            if(manual)
            {
                if(status == ChatStatus.Offline)
                    m_manualOffline = true;
                else
                    m_manualOffline = false;
            }

            // Coming back from Offline reconnects without marking the UIs inactive.
            if(myPrevStatus == ChatStatus.Offline)
                TryReconnect(false);
            m_myStatus = status;
            if (status == ChatStatus.Offline)
            {
                m_uis.ForEach(ui => ui.Clear());
                m_frame.DisconnectUser();
                m_frame.Disconnect();
            }
            else if(myPrevStatus != null)
            {
                m_frame.SetOccupation(status.ToOccupation());
            }
        }

        public void TellUser(ChatMessage message, ChatUser user)
        {
            ChatStatus? status = m_myStatus;
            // A null status is not Offline, so messages can be sent before any status is set.
            if (status == ChatStatus.Offline)
                return;
            m_frame.TellUser(message.Text, user.NameUID);
            // The sent message also passes through AddMessage, so it appears locally only if the
            // target is a known friend.
            AddMessage(user.NameUID, message);
        }

        public void MuteFriend(string userName, bool mute)
        {
            var friend = GetFriend(userName);
            if(friend != null)
                friend.Mute = mute;
        }

        public bool IsMute(string userName)
        {
            var friend = GetFriend(userName);
            return friend != null && friend.Mute;
        }

        public void RemoveFriend(ChatUser user)
        {
            m_frame.RemoveFriend(user.NameUID);
        }

        public ChatStatus GetUserStatus(string userName)
        {
            return m_usersStatus.GetIfExists(userName, ChatStatus.Offline);
        }

        /// <summary>
        /// Walks the history from newest to oldest, collecting distinct online partners: the target
        /// of sent messages, the sender of received ones. It stops at 10.
        /// </summary>
        public List<ChatUser> GetTalkingUser()
        {
            var list = new List<ChatUser>();
            for (int i = m_messages.Count - 1; i >= 0; --i)
            {
                var message = m_messages[i];
                if (message.Type == ChatMessage.Direction.Send && !list.Contains(message.Target) && GetUserStatus(message.Target.NameUID) != ChatStatus.Offline)
                    list.Add(message.Target);
                if (message.Type == ChatMessage.Direction.Receive && !list.Contains(message.Sender) && GetUserStatus(message.Sender.NameUID) != ChatStatus.Offline)
                    list.Add(message.Sender);
                if (list.Count >= 10)
                    break;
            }
            return list;
        }

        public void SendInviteTo(string userName, Action<bool> onResult)
        {
            // An existing friend or an invite already sent counts as success and sends nothing
            // new.
            if (HasFriend(userName))
            {
                onResult.SafeInvoke(true);
                Debug.Log("User already in friends: " + userName);
                return;
            }
            if (m_sentInvitationsTo.Any(c => UserNameEquals(c, userName)))
            {
                onResult.SafeInvoke(true); Debug.Log("Invitation already sent to: " + userName);
                return;
            }

            // If the frame returns a requestor, its Wait is given 2 seconds and a callback that
            // reports false through onResult.
            var requestor = m_frame.SendInviteTo(userName, onResult);
            if(requestor != null)
                StartCoroutine(requestor.Wait(2f, ()=> { onResult.SafeInvoke(false); }));
        }

        public void AcceptInvitation(ChatUser user)
        {
            m_frame.AcceptInvite(user.NameUID);
        }

        public void RejectInvitation(ChatUser user)
        {
            m_frame.RejectInvite(user.NameUID);
        }

        public void CancelInvitation(ChatUser user)
        {
            m_frame.CancelInvite(user.NameUID);
        }

        public int ConnectedCount(IEnumerable<string> users)
        {
            // Names with no presence entry count as offline. Duplicate names in the input are each
            // counted.
            return users.Select(n => m_usersStatus.GetIfExists(n, ChatStatus.Offline))
                .Count(status => status != ChatStatus.Offline);
        }

        public int FriendsCount { get { return m_users.Count; } }

        public int ConnectedFriendsCount { get { return ConnectedCount(m_users.Select(c=>c.NameUID)); } }

        public bool IsConnected { get { return m_connection != null && m_connection.ConnectionState == ConnectionStatus.Connected; } }

        public bool LogMessage
        {
            set
            {
                if(m_connection != null)
                    m_connection.LogMessage = value;
            }
        }

        public void SetMyOccupation(ChatOccupation occupation)
        {
            // An unchanged occupation, or no connection at all, changes nothing and sends nothing.
            if (m_myOccupation == occupation)
                return;
            if (m_connection == null)
                return;
            m_myOccupation = occupation;
            if (!occupation.CanBeChallenged)
            {
                // Copied to an array first because CancelChallengeWith removes names from the set
                // being read.
                string[] challenges = m_challengeSentTo.ToArray();
                challenges.ForEach(name=>CancelChallengeWith(name));
            }

            m_frame.SetEndPointOccupation(occupation.Occupation);
            m_uis.ForEach(ui => ui.SetMyOccupation(occupation));

            // Leaving a game ends all spectating: permissions are cleared and every watcher is
            // unmarked.
            if(occupation != ChatOccupation.InGame)
            {
                // remove all watchers
                m_notAllowedWatcher.Clear();
                m_allowedWatcher.Clear();
                // Copied first because MarkFriendAsWatching removes names from m_watchers during
                // the loop.
                var watchers = new string[m_watchers.Count];
                m_watchers.CopyTo(watchers);
                foreach(var watcher in watchers)
                {
                    MarkFriendAsWatching(watcher, false);
                }
                m_watchers.Clear();
            }
                
        }

        public void AddOpponent(string userName, bool isAI)
        {

            // Moving the name to the end keeps one entry per opponent, with the most recent last.
            m_opponents.Remove(userName);
            m_opponents.Add(userName);
            bool friend = HasFriend(userName);
            m_uis.ForEach(ui => ui.AddOpponent(userName, friend
                , () =>
                {
                    // For an AI opponent the UI shows a sent invitation that RemoveInvitation
                    // takes away after 7 seconds, and nothing is sent. Human opponents get a real
                    // friend invite whose result is ignored.
                    if(isAI)
                    {
                        ui.AddInvitationSent(new ChatUser(userName, ""));
                        StartCoroutine(RemoveInvitation(ui, userName));
                    }
                    else
                    {
                        Action<bool> callback = delegate { };
                        SendInviteTo(userName, callback);
                    }


                }));
        }

        IEnumerator RemoveInvitation(IChatUI ui, string username)
        {
            // Fixed 7-second delay, independent of m_reconnectInterval.
            yield return new WaitForSeconds(7);
            ui.RemoveInvitation(username);
        }

        public void ConnectTo(UrlsConf.ServerData chatServer, ServiceId chatService)
        {
            // Hands the connection to the ChatConnector component on the same GameObject.
            var connector = GetComponent<ChatConnector>();
            connector.Connect(this, chatServer, chatService);
        }
        
        public void NotifyMyTurn()
        {
            
        }

        public static bool UserNameEquals(string userName, string name)
        {
            // Ordinal comparison ignoring case, so for example "Bob" and "BOB" match, and two null
            // names are equal.
            return string.Compare(userName, name, StringComparison.OrdinalIgnoreCase) == 0;
        }
    }
}
