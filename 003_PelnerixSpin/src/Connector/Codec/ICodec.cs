/*
 * Contract that wraps protobuf lite messages, optionally tagged with a service id, into
 * client-to-proxy envelopes, and unwraps proxy-to-client envelopes back into messages.
 */
using static Pelnerix.Spin.CommonMessages;
using static Pelnerix.Spin.ProxyProtocol;
using Google.ProtocolBuffers;

namespace Pelnerix.Spin.Connector.Codec
{
    public interface ICodec
    {
        ClientToProxy Encode(IMessageLite message, ServiceId serviceId = null);
        IMessageLite Decode(ProxyToClient proxyMessage);
    }
}
