/*
 * Wraps a transport in 4-byte length-prefixed framing and a codec channel, giving connect,
 * disconnect and message writing over one connection. The public Create overloads build a TCP
 * transport, default to IPv4, and add ProxyProtocol to the caller's protocol classes so the shared
 * heartbeat message can be encoded. State, error and write-complete subscriptions attach directly
 * to the channel. Received data is relayed through this class's own event. Dispose releases only
 * the transport.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Pelnerix.Spin.Connector.Codec;
using Pelnerix.Spin.Connector.Network;
using Pelnerix.Spin.Connector.Network.Channel;
using Pelnerix.Spin.Connector.Network.Frame;
using Pelnerix.Spin.Connector.Network.Transport;
using Google.ProtocolBuffers;

namespace Pelnerix.Spin.Connector
{
    public sealed class SpinConnector : IDisposable, IChannel
    {
        private readonly ITransport transport;
        private readonly SpinChannelDecorator channel;
        private readonly AddressFamily addressFamily;

        private DataReceivedHandler dataReceivedHandler;

        public event DataReceivedHandler OnDataReceived
        {
            // Subscription changes lock on the instance, so concurrent add and remove calls don't
            // lose handlers.
            add { lock (this) { dataReceivedHandler += value; } }
            remove { lock (this) { dataReceivedHandler -= value; } }
        }

        private void RaiseDataReceived(object message)
        {
            // Copying the delegate to a local means a handler removed on another thread after the
            // null check can't leave a null delegate to invoke.
            DataReceivedHandler handler = dataReceivedHandler;
            if (handler != null)
                handler(message);
        }

        /// <summary>
        /// Built once and shared by every connector; BuildPartial skips the required-field check
        /// that Build would perform.
        /// </summary>
        private static IMessageLite heartbeatMessage = CreateHeartbeatMessage();

        private static IMessageLite CreateHeartbeatMessage()
        {
            return new ProxyProtocol.Heartbeat.Builder().BuildPartial();
        }

        public NetworkSettings Settings { get { return transport.Settings; } }

        public ConnectionStatus State { get { return channel.State; } }

        public AddressFamily AddressFamily { get { return addressFamily; } }

        public event ConnectionHandler OnConnectionStateChange
        {
            add { channel.OnConnectionStateChange += value; }
            remove { channel.OnConnectionStateChange -= value; }
        }

        public event ErrorHandler OnError
        {
            add { channel.OnError += value; }
            remove { channel.OnError -= value; }
        }

        public event WriteCompletedHandler OnWriteComplete
        {
            add { channel.OnWriteComplete += value; }
            remove { channel.OnWriteComplete -= value; }
        }

        public static SpinConnector Create(NetworkSettings settings, IEnumerable<Type> protocolClasses)
        {
            return Create(settings, protocolClasses, AddressFamily.InterNetwork);
        }

        public static SpinConnector Create(NetworkSettings settings, IEnumerable<Type> protocolClasses,
            AddressFamily addrFamily)
        {
            return Create(new TcpTransport(settings, addrFamily), addrFamily, protocolClasses);
        }

        internal static SpinConnector Create(ITransport baseTransport, IEnumerable<Type> protocolClasses)
        {
            // Union appends ProxyProtocol only when it isn't already listed, so the heartbeat type
            // always has a codec entry; this overload also fixes the family to InterNetwork.
            return new SpinConnector(baseTransport, AddressFamily.InterNetwork,
                CodecFactory.ForProtocol(protocolClasses.Union(new[] {typeof (ProxyProtocol)})));
        }

        internal static SpinConnector Create(ITransport baseTransport, AddressFamily family,
            IEnumerable<Type> protocolClasses)
        {
            return new SpinConnector(baseTransport, family,
                CodecFactory.ForProtocol(protocolClasses.Union(new[] {typeof (ProxyProtocol)})));
        }

        internal SpinConnector(ITransport baseTransport, ICodec codec)
            : this(baseTransport, AddressFamily.InterNetwork, codec)
        {
        }

        internal SpinConnector(ITransport baseTransport, AddressFamily family, ICodec codec)
        {
            // Both checks run before any field is set, so a rejected call leaves no half-built
            // connector.
            if (baseTransport == null)
                throw new ArgumentNullException("baseTransport");
            if (codec == null)
                throw new ArgumentNullException("codec");

            addressFamily = family;
            transport = baseTransport;
            // Frames carry a 4-byte big-endian length prefix, and frames longer than
            // MaximumFrameSize are refused. The length counts the header too: for example, a
            // 10-byte payload goes out as 00 00 00 0E followed by the payload.
            channel = new CodecChannelHandler(
                new LengthFieldFrame(baseTransport, (int) transport.Settings.MaximumFrameSize, ByteOrder.BigEndian,
                    4, true), codec);

            // Data decoded by the channel reaches subscribers through RaiseDataReceived, which is
            // wired once for the connector's lifetime.
            channel.OnDataReceived += RaiseDataReceived;
        }

        internal Type TransportType
        {
            get { return transport.GetType(); }
        }

        public void Connect()
        {
            channel.Connect();
        }

        public void Disconnect()
        {
            channel.Disconnect();
        }

        public void Dispose()
        {
            // Only the transport is disposed; the channel's subscription to RaiseDataReceived and
            // any attached handlers stay in place.
            transport.Dispose();
        }

        public void Write(IMessageLite message, CommonMessages.ServiceId serviceId = null)
        {
            // A null serviceId, which is the default, is passed to the channel unchanged.
            channel.Write(message, serviceId);
        }

        /// <summary>
        /// The untyped IChannel write goes through ChannelBase's object overload instead of the
        /// message-and-service-id one, and it throws InvalidCastException if the channel is not a
        /// ChannelBase.
        /// </summary>
        void IChannel.Write(object data)
        {
            ((ChannelBase) channel).Write(data);
        }

        public void SendHeartbeat()
        {
            // Sends the shared heartbeat instance with no service id.
            channel.Write(heartbeatMessage, null);
        }
    }
}
