// Stand-in server (not the game's chat server): the chat's users, named by their nickname - who is connected, with
// their status and occupation, their friends and invitations - relayed to the other sessions connected to the chat.
using System;
using System.Collections.Generic;
using System.Linq;
using Google.ProtocolBuffers;
using Newtonsoft.Json;
using static com.pelnerix.chat.Protocol;

namespace StandInServer
{
    public sealed partial class Account
    {
        /// <summary>Nicknames of the friends.</summary>
        public List<string> Friends { get; set; } = new List<string>();
        /// <summary>Nicknames this account has invited, waiting for their answer.</summary>
        public List<string> InvitesSent { get; set; } = new List<string>();
        /// <summary>The chat status while connected to the chat, else null.</summary>
        [JsonIgnore]
        public UserOccupation? ChatStatus { get; set; }
        /// <summary>What the game client last announced it was doing (Idle, InGame...).</summary>
        [JsonIgnore]
        public EndpointOccupation ChatOccupation { get; set; }

        /// <summary>Users are named by their nickname, in any case.</summary>
        public bool IsNamed(string name)
        {
            return string.Equals(NickName, name, StringComparison.OrdinalIgnoreCase);
        }
    }

    public sealed class Chat : ChatFeature
    {
        public override bool Handle(Session session, IMessageLite message)
        {
            var me = session.Account;
            if (message is Connect)
            {
                me.ChatStatus = UserOccupation.BS_AVAILABLE;
                session.Peer.Send(Connected.DefaultInstance);
                Presence(me, me);
                foreach (var friend in Friends(me))
                    Presence(me, friend);
            }
            else if (message is Disconnect)
            {
                session.Peer.Send(Disconnected.DefaultInstance);
                Closed(session);
            }
            else if (message is SetUserOccupation)
            {
                me.ChatStatus = ((SetUserOccupation)message).Occupation;
                foreach (var to in Friends(me).Concat(new[] { me }))
                    Presence(me, to);
            }
            else if (message is SetEndpointOccupation)
            {
                me.ChatOccupation = ((SetEndpointOccupation)message).Occupation;
                foreach (var to in Friends(me).Concat(new[] { me }))
                    Presence(me, to);
            }
            else if (message is QueryRoster)
            {
                var invites = Settings.Accounts.SelectMany(a => a.InvitesSent.Where(to => a == me || me.IsNamed(to)).Select(to => Invite(a.NickName, to)));
                session.Peer.Send(Roster.CreateBuilder()
                    .AddRangeFriends(me.Friends.Select(f => Friend.CreateBuilder().SetUser(f).SetGroup("").Build()))
                    .AddRangeInvites(invites).Build());
                foreach (var friend in Friends(me))
                    Presence(friend, me);
            }
            else if (message is SendInvite)
            {
                var to = Named(((SendInvite)message).ToUser);
                if (to == null || to == me)
                {
                    // no such user: the invitation gets no answer and the client's wait for it ends in a refusal
                    Console.WriteLine("[Chat] no user named {0}", ((SendInvite)message).ToUser);
                    return true;
                }
                if (!me.InvitesSent.Contains(to.NickName))
                    me.InvitesSent.Add(to.NickName);
                Send(Invite(me.NickName, to.NickName), me, to);
            }
            else if (message is AcceptInvite || message is RejectInvite)
            {
                var accepted = message as AcceptInvite;
                var from = Named(accepted != null ? accepted.FromUser : ((RejectInvite)message).FromUser);
                if (from == null || !from.InvitesSent.Remove(me.NickName))
                    return true;
                if (accepted == null)
                {
                    Send(InviteRejected.CreateBuilder().SetFromUser(from.NickName).SetToUser(me.NickName).Build(), from, me);
                    return true;
                }
                from.Friends.Add(me.NickName);
                me.Friends.Add(from.NickName);
                Send(InviteAccepted.CreateBuilder().SetFromUser(from.NickName).SetToUser(me.NickName).Build(), from, me);
                Presence(from, me);
                Presence(me, from);
            }
            else if (message is CancelInvite)
            {
                var to = Named(((CancelInvite)message).ToUser);
                if (to != null && me.InvitesSent.Remove(to.NickName))
                    Send(InviteCancelled.CreateBuilder().SetFromUser(me.NickName).SetToUser(to.NickName).Build(), me, to);
            }
            else if (message is RemoveFriend)
            {
                var friend = Named(((RemoveFriend)message).Friend);
                if (friend != null && me.Friends.Remove(friend.NickName))
                {
                    friend.Friends.Remove(me.NickName);
                    Send(FriendRemoved.CreateBuilder().SetFriend(friend.NickName).Build(), me);
                    Send(FriendRemoved.CreateBuilder().SetFriend(me.NickName).Build(), friend);
                }
            }
            else if (message is TellUser)
            {
                var tell = (TellUser)message;
                var to = Named(tell.TargetUser);
                if (to != null)
                    Send(UserMessage.CreateBuilder().SetFromUser(me.NickName).SetMessage(tell.Message).Build(), to);
            }
            else
                return false;
            return true;
        }

        public override void Closed(Session session)
        {
            var me = session.Account;
            if (me.ChatStatus == null || Service.Sessions.Any(s => s != session && s.Account == me))
                return;
            me.ChatStatus = null;
            Send(UserOffline.CreateBuilder().SetUser(me.NickName).Build(), Friends(me).ToArray());
        }

        Account Named(string name)
        {
            return Settings.Accounts.FirstOrDefault(a => a.IsNamed(name));
        }

        IEnumerable<Account> Friends(Account account)
        {
            return account.Friends.Select(Named).Where(a => a != null);
        }

        static InviteSent Invite(string from, string to)
        {
            return InviteSent.CreateBuilder().SetFromUser(from).SetToUser(to).Build();
        }

        /// <summary>Tells `to` the status and occupation of `user`, when both are connected to the chat.</summary>
        void Presence(Account user, Account to)
        {
            if (user.ChatStatus == null)
                return;
            Send(UserPresence.CreateBuilder().SetUser(user.NickName).SetOccupation(user.ChatStatus.Value).Build(), to);
            if (user.ChatOccupation != null)
                Send(EndpointOccupations.CreateBuilder().SetUser(user.NickName).AddOccupations(user.ChatOccupation).Build(), to);
        }

        /// <summary>Sends the message to the chat sessions of these accounts that are connected to the chat.</summary>
        void Send(IMessageLite message, params Account[] to)
        {
            foreach (var session in Service.Sessions.Where(s => to.Contains(s.Account) && s.Account.ChatStatus != null))
                session.Peer.Send(message);
        }
    }
}
