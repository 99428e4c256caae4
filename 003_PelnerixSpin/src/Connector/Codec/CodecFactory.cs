using System;
using System.Collections.Generic;

namespace Pelnerix.Spin.Connector.Codec
{
    /// <summary>
    /// Builds the codec for a set of protocol classes (outer classes such as ProxyProtocol, or
    /// message types); every nested message with a _messageId is looked up by its Uuid.
    /// </summary>
    public static class CodecFactory
    {
        public static ICodec ForProtocol(IEnumerable<Type> protocolClasses)
        {
            return new ProtocolCodecBuilder(protocolClasses).Build();
        }
    }
}
