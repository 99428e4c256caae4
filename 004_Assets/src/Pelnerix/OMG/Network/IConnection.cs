/*
 * Network connection contract. It connects to a ServerData and raises events for state changes,
 * errors, sent messages and inactivity. It lets IMessageHandlers register and sends protobuf
 * messages tagged with a ServiceId. ICredentials builds the authentication message for a scheme
 * and its encryption details, and lists the schemes it accepts.
 */
using System;
using System.Collections.Generic;
using static Pelnerix.Spin.CommonMessages;
using Pelnerix.Spin.Sessions;
using Google.ProtocolBuffers;
using static UrlsConf;
using Pelnerix.Spin.Connector.Network;

namespace Pelnerix.OMG.Network
{
    /// <summary>
    /// Returned by StateDisconnectionHandlable.GetReconnectionStrategy to choose between a soft
    /// reconnection and going back to login.
    /// </summary>
    public enum DisconnectionStrategy
    {
        SoftReconnection,
        ReturnToLogin
    }

    public interface IConnection
    {
        event ConnectionHandler OnConnectionStateChange;
        event ErrorHandler OnError;

        event Action<IMessageLite, ServiceId> OnSendMessage;
        
        event Action OnInactivity;

        /// <summary>
        /// These two properties are write-only: callers can set them, but the contract gives no way
        /// to read them back.
        /// </summary>
        bool LogMessage { set; }
		bool KeepAlive { set; }

		void Connect (ServerData server);

		void Disconnect ();

        ConnectionStatus ConnectionState { get; }

        String Scheme { get; }

        String Hostname { get; }

        void Register(IMessageHandler handler);

        void Unregister(IMessageHandler handler);

        bool AllowOnlyHighPriorityMessage { get; set; }

        /// <summary>
        /// When isHighPriority is omitted, the message is sent as normal priority.
        /// </summary>
        void Send(IMessageLite message, ServiceId serviceId, bool isHighPriority = false);

        TimeSpan LastPingDuration { get; }
    }

    public interface ICredentials
    {
        /// <summary>
        /// The scheme is passed in alongside the encryption details, so one credentials object can
        /// build a message for each scheme it lists in ValidSchemes.
        /// </summary>
        IMessageLite CreateMessage(string scheme, PelnerixAuthProtocol.EncryptionDetails details);
        
        List<string> ValidSchemes();
    }
}
