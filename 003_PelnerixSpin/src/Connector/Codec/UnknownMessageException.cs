/*
 * Exception for a ProxyToClient message whose text reports that message's UUID, formatted by
 * Protobuf.Format, as unknown.
 */
using System;
using Google.ProtocolBuffers;

namespace Pelnerix.Spin.Connector.Codec
{
	#pragma warning disable 1591

    public class UnknownMessageException : ArgumentException
    {
        public UnknownMessageException(ProxyProtocol.ProxyToClient msg) : base(ErrorMsg(msg)) { }

        private static String ErrorMsg(ProxyProtocol.ProxyToClient m)
        {
            return "Unknown message UUID: " + Protobuf.Format(m.MessageUuid);
        }
    }
}
