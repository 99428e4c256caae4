/*
 * Wraps protobuf messages in ClientToProxy envelopes tagged with the uuid registered for their
 * type, and unwraps ProxyToClient envelopes using the parser registered for their uuid, both
 * looked up in tables given at construction.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Pelnerix.Spin.Connector.Codec
{
    internal class ProtocolCodec : ICodec
    {
        private readonly IDictionary<CommonMessages.Uuid, Parser> deserializers;
        private readonly IDictionary<Type, CommonMessages.Uuid> guidCache;

        public ProxyProtocol.ClientToProxy Encode(IMessageLite message, CommonMessages.ServiceId serviceId)
        {
            Type messageType = message.GetType();
            // Lookup is by the exact runtime type, so an unregistered subclass of a registered
            // type is rejected.
            if (!guidCache.TryGetValue(messageType, out CommonMessages.Uuid uuid))
                throw new ArgumentException("Cannot encode message without an uid: " + Protobuf.Format(message, 80));

            ProxyProtocol.ClientToProxy.Builder builder = ProxyProtocol.ClientToProxy.CreateBuilder();

            builder.SetData(message.ToByteString());
            builder.SetMessageUuid(uuid);
            // Casting to object makes this a reference null check; a null serviceId leaves the
            // field unset.
            if ((object)serviceId != null)
                builder.SetServiceId(serviceId);

            // BuildPartial skips the required-field check that Build would perform.
            return builder.BuildPartial();
        }

        public IMessageLite Decode(ProxyProtocol.ProxyToClient proxyMessage)
        {
            // Any uuid with no registered parser raises UnknownMessageException holding the whole
            // envelope.
            if (!deserializers.TryGetValue(proxyMessage.MessageUuid, out Parser parse))
                throw new UnknownMessageException(proxyMessage);

            return parse(proxyMessage.Data);
        }

        internal ProtocolCodec(
            IDictionary<CommonMessages.Uuid, Parser> deserializers,
            IDictionary<Type, CommonMessages.Uuid> guidCache)
        {
            this.deserializers = deserializers;
            this.guidCache = guidCache;
        }

        internal delegate IMessageLite Parser(ByteString data);
    }
}
