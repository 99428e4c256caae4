/*
 * Sends chat commands to a chat service and tracks the state of the underlying connection. Callers
 * first give it the service id with SetChatService, because every chat command goes to that id.
 * Most commands are one-way sends. Invites use a request that waits for the matching InviteSent
 * reply. When the connection comes up it sends version info to the proxy service. When the
 * connection drops, it calls the inherited Disconnect.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Network;
using static Pelnerix.Spin.CommonMessages;
using Pelnerix.Spin.Connector;
using static Pelnerix.Spin.ProxyProtocol;
using Assets.Code.Chat;
using Assets.Code.Network;
using static com.pelnerix.chat.Protocol;
using Google.ProtocolBuffers;
using ConnectionStatus = Pelnerix.Spin.Connector.Network.ConnectionStatus;

public class ChatFrame : MessageFrameWithAuthentication
{
    #region Constructors

    public ChatFrame(IConnection connection) : base(connection, Assets.Code.Network.ConnectionMethod.CredentialProvider.ChatCredentialProvider)
    {
        connection.OnConnectionStateChange += OnConnectionStateChange;
        // Every outgoing message except Ping sets KeepAlive on OmgMain.Connection, which is a
        // different object from the connection passed in here.
        connection.OnSendMessage += (message, serviceId) =>
        {						
            if (!(message is Ping))
			{
				OmgMain.Connection.KeepAlive = true;
			}
        };
        // Pong replies get a handler that does nothing, so they are consumed without any effect.
        WhenReceiveEnqueue<Pong>(OnPong);
    }

    public override void Dispose()
    {
        // Unsubscribes before base disposal, so a late status change does not reach a frame that
        // is being torn down.
        m_connection.OnConnectionStateChange -= OnConnectionStateChange;
        base.Dispose();
    }

    void OnConnectionStateChange(ConnectionStatus status)
    {
        // A repeated status is ignored, so the version info is sent only once per switch into
        // Connected, and Disconnect runs only once per switch into Disconnected.
        if (m_status == status) 
        {
            return;
        }

        m_status = status;

        if (status == ConnectionStatus.Connected)
        {
            // The version info goes to the proxy service, not m_chatService, so it does not depend
            // on SetChatService having been called.
            m_connection.Send(BuildInfo.createChatVersionsUsed(), CoreSpinServices.ProxyService, true);
        }

        if (m_status == ConnectionStatus.Disconnected)
        {
            Disconnect();
        }
    }

    IEnumerator OnPong(Pong arg1)
    {
        yield break;
    }
    #endregion

    #region Fields

    /// <summary>
    /// Holds its default value until SetChatService is called, and every SendMessage targets
    /// whatever value it has at that moment.
    /// </summary>
    ServiceId m_chatService;
    /// <summary>
    /// Starts at the enum's default value, so a first event carrying that same value is ignored by
    /// the guard in OnConnectionStateChange.
    /// </summary>
    ConnectionStatus m_status;

    #endregion
    #region Methods

    public void SetChatService(ServiceId chatService)
    {
        m_chatService = chatService;
    }

    void SendMessage(IMessageLite msg)
    {
        m_connection.Send(msg, m_chatService);
    }

    public void ConnectUser()
    {
        SendMessage(com.pelnerix.chat.Protocol.Connect.DefaultInstance);
    }

    public void DisconnectUser()
    {
        SendMessage(com.pelnerix.chat.Protocol.Disconnect.DefaultInstance);
    }

    public void SetOccupation(UserOccupation occupation)
    {
        SetUserOccupation.Builder builder = SetUserOccupation.CreateBuilder().SetOccupation(occupation);
        SendMessage(builder.Build());
    }

    public void TellUser(string message, string userId)
    {
        com.pelnerix.chat.Protocol.TellUser.Builder builder = com.pelnerix.chat.Protocol.TellUser.CreateBuilder().SetMessage(message).SetTargetUser(userId);
        SendMessage(builder.Build());
    }

    public void SetEndPointOccupation(string occupation)
    {
        // The app id is fixed in code, and only the occupation text varies between calls.
        var endpoint = EndpointOccupation.CreateBuilder().SetAppId(17).SetOccupation(occupation).Build();
        SetEndpointOccupation.Builder builder = SetEndpointOccupation.CreateBuilder().SetOccupation(endpoint);
        SendMessage(builder.Build());
    }

    public IRequestor SendInviteTo(string userName, Action<bool> onInviteSent)
    {
        SendInvite invite = SendInvite.CreateBuilder().SetToUser(userName).Build();
        // Ask registers the reply handler and sends the invite in one call. The returned requestor
        // lets the caller wait on it with a timeout.
        IRequestor request = m_connection.Ask<InviteSent>(invite, m_chatService, inviteSent =>
        {
            // A reply for a different user does not invoke the callback. The callback is only ever
            // called with true, so any failure has to show up through the requestor's timeout.
            if (Chat.UserNameEquals(inviteSent.ToUser, userName))
            {
                onInviteSent.SafeInvoke(true);
            }
        });

        return request;
    }

    public void AcceptInvite(string fromUserId)
    {
        SendMessage(com.pelnerix.chat.Protocol.AcceptInvite.CreateBuilder().SetFromUser(fromUserId).Build());
    }

    public void RejectInvite(string fromUserId)
	{
        SendMessage(com.pelnerix.chat.Protocol.RejectInvite.CreateBuilder().SetFromUser(fromUserId).Build());
    }

    public void CancelInvite(string fromUserId)
    {
        // The given id is written into the ToUser field of the cancel message.
        SendMessage(com.pelnerix.chat.Protocol.CancelInvite.CreateBuilder().SetToUser(fromUserId).Build());
    }

    public void RemoveFriend(string userId)
    {
        SendMessage(com.pelnerix.chat.Protocol.RemoveFriend.CreateBuilder().SetFriend(userId).Build());
    }

    public void SetFriendGroup(string userId, string group)
    {
        SendMessage(com.pelnerix.chat.Protocol.SetFriendGroup.CreateBuilder().SetFriend(userId).SetGroup(group).Build());
    }

    public void AddGroup(string group)
    {
        SendMessage(com.pelnerix.chat.Protocol.AddGroup.CreateBuilder().SetGroup(group).Build());
    }

    public void DeleteGroup(string group)
    {
        SendMessage(com.pelnerix.chat.Protocol.DeleteGroup.CreateBuilder().SetGroup(group).Build());
    }

    public void SetFriendAlias(string userId, string alias)
    {
        SendMessage(com.pelnerix.chat.Protocol.SetFriendAlias.CreateBuilder().SetFriend(userId).SetAlias(alias).Build());
    }

    public void QueryRoster()
    {
        SendMessage(com.pelnerix.chat.Protocol.QueryRoster.DefaultInstance);
    }

    #endregion

}
