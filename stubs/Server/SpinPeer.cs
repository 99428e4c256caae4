// Stand-in server (not the game's server): one client's Spin TCP connection seen from the proxy's side.
// Frames are a 4-byte big-endian length that counts itself, then a ClientToProxy (from the client) or a
// ProxyToClient (to the client) whose payload is a protobuf-lite message named by its MessageId UUID.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using Google.ProtocolBuffers;
using Pelnerix.Spin;
using Pelnerix.Spin.Connector.Codec;

namespace StandInServer
{
    /// <summary>The message types a server knows, by the UUID text the codec puts on the wire.</summary>
    public sealed class MessageTypes
    {
        private readonly Dictionary<string, Func<ByteString, IMessageLite>> m_parsers = new Dictionary<string, Func<ByteString, IMessageLite>>();

        public MessageTypes(IEnumerable<Type> protocolClasses)
        {
            foreach (var type in protocolClasses.SelectMany(Nested))
            {
                var prototype = type.GetProperty("DefaultInstance", BindingFlags.Public | BindingFlags.Static);
                var parse = type.GetMethod("ParseFrom", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(ByteString) }, null);
                var id = prototype == null || parse == null ? null : ((IMessageLite)prototype.GetValue(null, null)).MessageId;
                if (id != null)
                    m_parsers[Guid.Parse(id).ToString()] = data => (IMessageLite)parse.Invoke(null, new object[] { data });
            }
        }

        private static IEnumerable<Type> Nested(Type type)
        {
            return new[] { type }.Concat(type.GetNestedTypes().SelectMany(Nested));
        }

        public IMessageLite Parse(CommonMessages.Uuid uuid, ByteString data)
        {
            Func<ByteString, IMessageLite> parse;
            return m_parsers.TryGetValue(uuid.Format(), out parse) ? parse(data) : null;
        }

        public static CommonMessages.Uuid UuidOf(IMessageLite message)
        {
            return UuidOf(Guid.Parse(message.MessageId));
        }

        public static CommonMessages.Uuid UuidOf(Guid id)
        {
            var hex = id.ToString("N");
            return CommonMessages.Uuid.CreateBuilder()
                .SetHighBits(ulong.Parse(hex.Substring(0, 16), NumberStyles.HexNumber))
                .SetLowBits(ulong.Parse(hex.Substring(16), NumberStyles.HexNumber)).Build();
        }
    }

    /// <summary>Reads the client's messages and writes answers on one connection.</summary>
    public sealed class SpinPeer : IDisposable
    {
        private readonly TcpClient m_client;
        private readonly Stream m_stream;
        private readonly MessageTypes m_types;
        private readonly object m_writeLock = new object();

        public SpinPeer(TcpClient client, MessageTypes types)
        {
            m_client = client;
            m_stream = client.GetStream();
            m_types = types;
        }

        /// <summary>The next message and the service it is sent to; null at the end of the stream.
        /// A message of a type this server does not know comes as null with its service name.</summary>
        public bool Read(out IMessageLite message, out string service)
        {
            message = null;
            service = null;
            var header = ReadExactly(4);
            if (header == null)
                return false;
            var length = (header[0] << 24) | (header[1] << 16) | (header[2] << 8) | header[3];
            var payload = ReadExactly(length - 4);
            if (payload == null)
                return false;
            var envelope = ProxyProtocol.ClientToProxy.ParseFrom(payload);
            service = envelope.HasServiceId ? envelope.ServiceId.Name : null;
            message = m_types.Parse(envelope.MessageUuid, envelope.Data);
            return true;
        }

        public void Send(IMessageLite message)
        {
            var payload = ProxyProtocol.ProxyToClient.CreateBuilder()
                .SetMessageUuid(MessageTypes.UuidOf(message)).SetData(message.ToByteString()).Build().ToByteArray();
            var length = payload.Length + 4;
            var frame = new byte[length];
            frame[0] = (byte)(length >> 24);
            frame[1] = (byte)(length >> 16);
            frame[2] = (byte)(length >> 8);
            frame[3] = (byte)length;
            Array.Copy(payload, 0, frame, 4, payload.Length);
            try
            {
                lock (m_writeLock)
                    m_stream.Write(frame, 0, frame.Length);
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                // the connection has ended: a message relayed to it from another session is lost
            }
        }

        private byte[] ReadExactly(int count)
        {
            var buffer = new byte[count];
            for (int read = 0; read < count;)
            {
                int n = m_stream.Read(buffer, read, count - read);
                if (n <= 0)
                    return null;
                read += n;
            }
            return buffer;
        }

        public void Dispose()
        {
            m_client.Close();
        }
    }
}
