/*
 * Declares the message types that the chat connection can carry and marks which of them are
 * treated as big. The base connection class reads these overridden properties. The type list
 * covers custom and session authentication, chat presence and messaging, and friend and group
 * management. Only the session credentials message is flagged as big, and only in the sending
 * direction. No state is kept beyond a fixed single-entry list.
 */
using System;
using System.Collections.Generic;
using Pelnerix.OMG.Network;

using static Pelnerix.Spin.AuthProtocol;
using static Pelnerix.Spin.SimpleAuthProtocol;
using static Pelnerix.Spin.Sessions.PelnerixAuthProtocol;
using static Pelnerix.Spin.ProxyProtocol;

using static com.pelnerix.chat.Protocol;

public class ChatConnection : SpinConnectionBehaviour, IChatConnection
{
	/// <summary>
	/// Both statically imported auth protocols declare a Credentials type, so the two entries below
	/// are fully qualified to pick each one out explicitly.
	/// </summary>
	protected override IEnumerable<Type> ProtocolClasses
	{
		get
		{
			// Grouped as custom auth, Pelnerix session auth, chat presence and messaging, then
			// friend and group management with their replies.
			return new []{
                //custom
                typeof(SelectScheme),
                typeof(Start),
                typeof(Pelnerix.Spin.SimpleAuthProtocol.Credentials),

                //Pelnerix
                typeof(Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Credentials),
                typeof(EncryptionDetails),
                typeof(EncryptionDetailsRequest),
                typeof(Token),
                typeof(AuthSuccess),

                //Chat
                typeof(Connect),
                typeof(Disconnect),
                typeof(SetUserOccupation),
                typeof(SetEndpointOccupation),
                typeof(TellUser),

                typeof(Connected),
                typeof(Disconnected),
                typeof(UserPresence),
                typeof(UserOffline),
                typeof(EndpointOccupations),
                typeof(UserMessage),

                typeof(SendInvite),
                typeof(AcceptInvite),
                typeof(RejectInvite),
                typeof(CancelInvite),
                typeof(RemoveFriend),
                typeof(SetFriendGroup),
                typeof(AddGroup),
                typeof(DeleteGroup),
                typeof(SetFriendAlias),
                typeof(QueryRoster),

                typeof(InviteSent),
                typeof(InviteAccepted),
                typeof(InviteRejected),
                typeof(InviteCancelled),
                typeof(FriendRemoved),
                typeof(FriendGroupSet),
                typeof(GroupAdded),
                typeof(GroupDeleted),
                typeof(FriendAliasSet),
                typeof(Roster),
            };
		}
	}
    /// <summary>
    /// No received message type is flagged as big, and every read builds a fresh empty list.
    /// </summary>
    protected override List<Type> MessageReceivedKnownAsBig { get { return new List<Type>() {}; } }
    
    /// <summary>
    /// Built once per connection and returned by reference, so anything that changes this list
    /// changes what every later read of the property reports.
    /// </summary>
    readonly List<Type> m_messageSendKnownAsBig = new List<Type>() { typeof(Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Credentials) };

	protected override List<Type> MessageSentKnownAsBig { get { return m_messageSendKnownAsBig; } }
}
