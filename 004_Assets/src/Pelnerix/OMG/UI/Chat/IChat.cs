/*
 * Chat service contract for the friend list. It covers friend counts, status changes, direct
 * messages, muting, removing friends, sending and answering invitations, and checks for whether a
 * user can be challenged, watched or invited.
 */
using System;
using Assets.Code.Chat;

namespace Pelnerix.OMG.UI.Chat
{
    using PelnerixChat = com.pelnerix.chat;
    using Status = Assets.Code.Chat.ChatStatus;


    public interface IChat
    {
        int FriendsCount { get; }
		int ConnectedFriendsCount { get; }

        /// <summary>
        /// When manual is omitted it is false, so a call marks the change as manual only if the
        /// caller passes true.
        /// </summary>
        void ChangeStatus(Status status, bool manual = false);

        void TellUser(ChatMessage message, ChatUser toUser);

        bool IsMute(string userName);

        void MuteFriend(string user, bool mute);

        void RemoveFriend(ChatUser user);

        Status GetUserStatus(string userName);

        /// <summary>
        /// The outcome of the invite comes back through onResult, not as a return value.
        /// </summary>
        void SendInviteTo(string userName, Action<bool> onResult);

        void AcceptInvitation(ChatUser user);

        void RejectInvitation(ChatUser user);

        /// <summary>
        /// CancelInvitation withdraws an invitation, while RejectInvitation refuses one; both take
        /// the other user.
        /// </summary>
        void CancelInvitation(ChatUser user);

        bool IsDefiable(string userName);
        bool IsWatchable(string userName);

        bool IsWatching(string userName);
        bool IsInvitable(string userName);
    }
}
