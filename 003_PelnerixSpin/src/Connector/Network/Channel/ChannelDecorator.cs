using System;
using static Pelnerix.Spin.CommonMessages;
using Google.ProtocolBuffers;

namespace Pelnerix.Spin.Connector.Network.Channel
{
    /// <summary>
    /// Decorator providing access to all events of IChannel.
    /// </summary>
    public abstract class ChannelDecorator : ChannelBase
    {
        private readonly IChannel _delegate;

        /// <summary>
        /// Sealed, so a stack of decorators always reports the state of the channel at the bottom.
        /// </summary>
        public sealed override ConnectionStatus State
        {
            get { return Delegate.State; }
        }

        /// <summary>
        /// What is decorated.
        /// </summary>
        public IChannel Delegate { get { return _delegate; } }

        internal ChannelDecorator(IChannel @delegate)
        {
            _delegate = @delegate;
            // Each event of the wrapped channel is forwarded through this class's virtual methods,
            // so a subclass can transform the value before its own subscribers see it. Safely
            // turns an exception raised while transforming, such as a bad frame, into this
            // decorator's OnError.
            _delegate.OnConnectionStateChange += s => Safely<ConnectionStatus>(ConnectionStateChanged)(s);
            _delegate.OnError += e => Safely<Exception>(ErrorHandled)(e);
            _delegate.OnDataReceived += d => Safely<object>(DataReceived)(d);
            _delegate.OnWriteComplete += c => Safely<int>(WriteCompleted)(c);
        }

        protected override void PerformConnect()
        {
            Delegate.Connect();
        }

        protected override void PerformDisconnect()
        {
            Delegate.Disconnect();
        }

        protected override void PerformWrite(object data)
        {
            Delegate.Write(data);
        }
    }

    /// <summary>
    /// Envelope containing SpiN ServiceId and the actual message.
    /// </summary>
    /// <seealso cref="ServiceId"/>
    internal class MessageEnveloppe
    {
        public IMessageLite Message { get; private set; }
        public ServiceId ServiceId { get; private set; }

        /// <summary>
        /// A null serviceId is kept and handed to the codec as is.
        /// </summary>
        public MessageEnveloppe(IMessageLite message, ServiceId serviceId = null)
        {
            Message = message;
            ServiceId = serviceId;
        }
    }

    /// <summary>
    /// A decorator centered on sending protocol buffer messsages.
    /// </summary>
    public class SpinChannelDecorator : ChannelDecorator
    {
        public SpinChannelDecorator(IChannel @delegate) : base(@delegate) { }

        /// <summary>
        /// Writes the message alongside with the spin service ID.
        /// </summary>
        /// <param name="message">to send.</param>
        /// <param name="serviceId">the SpiN service ID.</param>
        public void Write(IMessageLite message, ServiceId serviceId = null)
        {
            // The envelope lets CodecChannelHandler tell a message apart from raw data and encode
            // it.
            base.Write(new MessageEnveloppe(message, serviceId));
        }
    }
}
