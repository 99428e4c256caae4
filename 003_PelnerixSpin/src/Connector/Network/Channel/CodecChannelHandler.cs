using Pelnerix.Spin.Connector.Codec;
using Google.ProtocolBuffers;

namespace Pelnerix.Spin.Connector.Network.Channel
{
    /// <summary>
    /// Uses a codec to decode received messages and encode messages to write.
    /// </summary>
    internal class CodecChannelHandler : SpinChannelDecorator
    {
        private readonly ICodec codec;

        /// <summary>
        /// Creates a CodecChannelHandler.
        ///
        /// NOTE that the delegate should handle protocol buffer messages.
        /// </summary>
        /// <param name="delegate">
        /// that will handle the protocol's buffer messages after decoding them received messages.
        /// </param>
        /// <param name="codec">to use to encode messages before writing them.</param>
        public CodecChannelHandler(IChannel @delegate, ICodec codec)
            : base(@delegate)
        {
            this.codec = codec;
        }
        protected override void DataReceived(object data)
        {
            // Only byte payloads are parsed as ProxyToClient and decoded; anything else passes
            // through unchanged. A parse or decode exception reaches OnError through the
            // forwarding in ChannelDecorator.
            if (data is byte[])
            {
                var message = ProxyProtocol.ProxyToClient.ParseFrom(data as byte[]);
                data = codec.Decode(message);
            }
            base.DataReceived(data);
        }

        protected override void PerformWrite(object data)
        {
            // Envelopes become bytes here, so the delegate below receives byte[] and can frame
            // them. Other objects are written as they are.
            if (data is MessageEnveloppe)
            {
                var e = data as MessageEnveloppe;
                data = codec.Encode(e.Message, e.ServiceId).ToByteArray();
            }
            base.PerformWrite(data);
        }
    }
}
