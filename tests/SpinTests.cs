/*
 * Tests a SpinConnector end to end against a loopback TcpListener that plays the proxy, and also
 * tests its codec and settings parsing on their own. Client builds the connector and feeds its
 * data, error and state events into blocking queues, which tests drain with a timeout. Proxy
 * accepts the single connection and reads and writes length-prefixed frames by hand. Each socket
 * test creates the proxy first so that its port can be given to the client, calls Connect before
 * Accept, then sends frames or closes and waits on the queues.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Google.ProtocolBuffers;
using Pelnerix.Spin;
using Pelnerix.Spin.Connector;
using Pelnerix.Spin.Connector.Codec;
using Pelnerix.Spin.Connector.Network;
using Pelnerix.Spin.Connector.Network.Transport;
using Pelnerix.Spin.Sessions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 003's connector against a plain TcpListener on 127.0.0.1 (port 0) that plays the proxy.
    /// </summary>
    public class SpinTests
    {
        /// <summary>
        /// One timeout for every blocking step (queue takes, the accept and stream reads), so a
        /// broken connector fails an assertion instead of hanging the run.
        /// </summary>
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);
        /// <summary>
        /// The same array goes to the connector and to CodecFactory in ToClient, so the Uuid the
        /// test encodes is one the connector can decode.
        /// </summary>
        private static readonly Type[] Protocols = { typeof(AuthProtocol), typeof(PelnerixAuthProtocol) };

        /// <summary>The connector under test and what it reports.</summary>
        private sealed class Client : IDisposable
        {
            public readonly SpinConnector Connector;
            /// <summary>
            /// The queues let the test thread block until an event arrives, whichever thread raises
            /// it.
            /// </summary>
            public readonly BlockingCollection<object> Received = new BlockingCollection<object>();
            public readonly BlockingCollection<Exception> Errors = new BlockingCollection<Exception>();
            public readonly BlockingCollection<ConnectionStatus> States = new BlockingCollection<ConnectionStatus>();

            public Client(int port, string maxFrame = "1M")
            {
                // Sizes are strings with unit suffixes, as the XML test shows ("2M" is 2 * 1024 *
                // 1024). A bare "64" gives a 64-byte frame limit.
                var settings = new NetworkSettings(new Dictionary<string, string>
                {
                    {"hostname", "127.0.0.1"}, {"port", port.ToString()}, {"maximum-frame-size", maxFrame}
                });
                // Handlers are attached here, before any test calls Connect, so no early event is
                // missed.
                Connector = SpinConnector.Create(settings, Protocols);
                Connector.OnDataReceived += m => Received.Add(m);
                Connector.OnError += e => Errors.Add(e);
                Connector.OnConnectionStateChange += s => States.Add(s);
            }

            public void WaitFor(ConnectionStatus status)
            {
                ConnectionStatus s;
                // Takes states until the awaited one appears, dropping any others on the way. Each
                // take may wait up to Wait, and the test fails if none arrives.
                do Assert.True(States.TryTake(out s, Wait), "no state " + status); while (s != status);
            }

            public T Take<T>(BlockingCollection<T> from)
            {
                T item;
                Assert.True(from.TryTake(out item, Wait), "nothing received");
                return item;
            }

            public void Dispose() { Connector.Dispose(); }
        }

        /// <summary>The proxy side: raw frames of a 4-byte big-endian length that counts itself.</summary>
        private sealed class Proxy : IDisposable
        {
            /// <summary>
            /// Port 0 lets the OS pick a free port, which Port reads back after Start.
            /// </summary>
            private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            private TcpClient peer;
            /// <summary>
            /// Usable only after Accept has set peer; before that, peer is null.
            /// </summary>
            public NetworkStream Stream { get { return peer.GetStream(); } }

            public Proxy() { listener.Start(); }
            public int Port { get { return ((IPEndPoint) listener.LocalEndpoint).Port; } }

            public void Accept()
            {
                // Accepts asynchronously so a timed Wait can fail the test when the client never
                // connects.
                var task = listener.AcceptTcpClientAsync();
                Assert.True(task.Wait(Wait), "no connection");
                peer = task.Result;
            }

            public byte[] ReadFrame()
            {
                var header = ReadExactly(4);
                // Big-endian, and the length includes the header itself. For example, bytes
                // 0,0,0,14 mean a 10-byte body, so ReadExactly(10) follows.
                int length = (header[0] << 24) | (header[1] << 16) | (header[2] << 8) | header[3];
                return ReadExactly(length - 4);
            }

            private byte[] ReadExactly(int count)
            {
                var data = new byte[count];
                // With a timeout set, a silent client makes Read throw instead of blocking
                // forever.
                Stream.ReadTimeout = (int) Wait.TotalMilliseconds;
                for (int read = 0; read < count;)
                {
                    // Read may return fewer bytes than asked, so the loop continues from the
                    // offset reached. A return of 0 means the peer closed.
                    int n = Stream.Read(data, read, count - read);
                    Assert.True(n > 0, "closed");
                    read += n;
                }
                return data;
            }

            public void Send(byte[] bytes)
            {
                Stream.Write(bytes, 0, bytes.Length);
                Stream.Flush();
            }

            public static byte[] Frame(IMessageLite proxyToClient)
            {
                var payload = proxyToClient.ToByteArray();
                // Frame length is payload plus the 4-byte header. For a 300-byte payload, 304 is
                // written as 0,0,1,48.
                var frame = new byte[payload.Length + 4];
                int length = frame.Length;
                frame[0] = (byte) (length >> 24); frame[1] = (byte) (length >> 16); frame[2] = (byte) (length >> 8); frame[3] = (byte) length;
                Buffer.BlockCopy(payload, 0, frame, 4, payload.Length);
                return frame;
            }

            public void Dispose()
            {
                // peer stays null when Accept never ran, as in the refused-connection test.
                if (peer != null) peer.Close();
                listener.Stop();
            }
        }

        /// <summary>The envelope the proxy sends for a message, with the Uuid the codec gives its type.</summary>
        private static ProxyProtocol.ProxyToClient ToClient(IMessageLite message)
        {
            // Encoding through the codec yields both the type's Uuid and the serialized bytes that
            // the envelope needs.
            var sent = CodecFactory.ForProtocol(Protocols).Encode(message);
            return ProxyProtocol.ProxyToClient.CreateBuilder().SetMessageUuid(sent.MessageUuid).SetData(sent.Data).Build();
        }

        [Fact]
        public void AuthMessagesRoundTripBothWaysThroughTheConnector()
        {
            using (var proxy = new Proxy())
            using (var client = new Client(proxy.Port))
            {
                // Written from the Connected handler: the stream must already be there.
                client.Connector.OnConnectionStateChange += s =>
                {
                    // Writing only once Connected is reported checks that a write from inside the
                    // handler already has a stream.
                    if (s == ConnectionStatus.Connected)
                        client.Connector.Write(AuthProtocol.SelectScheme.CreateBuilder().SetScheme("pelnerix-token").Build(),
                            CoreSpinServices.AuthenticationService);
                };
                // Connect comes first because Accept waits for the client's connection.
                client.Connector.Connect();
                proxy.Accept();

                var envelope = ProxyProtocol.ClientToProxy.ParseFrom(proxy.ReadFrame());
                // The Uuid in the envelope is checked in the same formatted form as the message
                // type's id.
                Assert.Equal(AuthProtocol.SelectScheme._messageId, envelope.MessageUuid.Format());
                Assert.Equal("spin:authentication", envelope.ServiceId.Name);
                Assert.Equal("pelnerix-token", AuthProtocol.SelectScheme.ParseFrom(envelope.Data).Scheme);

                // The frame reaches the client in two reads, cut inside the header.
                var start = AuthProtocol.Start.CreateBuilder().AddSchemes("simple").AddSchemes("pelnerix-token").Build();
                var frame = Proxy.Frame(ToClient(start));
                // Only two header bytes are sent, then a pause, so the client is likely to see a
                // partial header and must keep it until the rest arrives.
                proxy.Send(new[] { frame[0], frame[1] });
                Thread.Sleep(100);
                // The remaining header bytes and the whole body.
                proxy.Send(new ArraySegment<byte>(frame, 2, frame.Length - 2).ToArray());

                var received = Assert.IsType<AuthProtocol.Start>(client.Take(client.Received));
                Assert.Equal(new[] { "simple", "pelnerix-token" }, received.SchemesList);
                // Reassembly must not have raised any error.
                Assert.Empty(client.Errors);
            }
        }

        [Fact]
        public void EncryptedCredentialsKeepTheirFieldsThroughTheCodec()
        {
            var specs = PelnerixAuthProtocol.ClientSpecs.CreateBuilder()
                .SetClientType(PelnerixAuthProtocol.ClientSpecs.Types.ClientType.game)
                .SetOs(PelnerixAuthProtocol.ClientSpecs.Types.OS.linux).Build();
            var credentials = PelnerixAuthProtocol.Credentials.CreateBuilder()
                .SetLogin(ByteString.CopyFrom(new byte[] { 1, 2, 3 })).SetPassword(ByteString.CopyFrom(new byte[] { 4 }))
                .SetEncrypted(true).SetClient(specs).Build();
            var codec = CodecFactory.ForProtocol(Protocols);

            // Decode takes the envelope directly, with no socket involved.
            var decoded = (PelnerixAuthProtocol.Credentials) codec.Decode(ToClient(credentials));

            Assert.Equal(credentials, decoded);
            Assert.Equal(PelnerixAuthProtocol.ClientSpecs.Types.OS.linux, decoded.Client.Os);
            // An optional field left unset must stay unset after the round trip.
            Assert.False(decoded.Client.HasDevice);
        }

        [Fact]
        public void UnknownUuidIsReportedAsUnknownMessage()
        {
            using (var proxy = new Proxy())
            using (var client = new Client(proxy.Port))
            {
                client.Connector.Connect();
                proxy.Accept();
                // A Uuid the test expects no type in Protocols to carry; the frame's empty data is
                // never parsed into a message.
                var uuid = CommonMessages.Uuid.CreateBuilder().SetHighBits(1).SetLowBits(2).Build();
                proxy.Send(Proxy.Frame(ProxyProtocol.ProxyToClient.CreateBuilder().SetMessageUuid(uuid).SetData(ByteString.Empty).Build()));

                Assert.IsType<UnknownMessageException>(client.Take(client.Errors));
            }
        }

        [Fact]
        public void PeerClosingReportsDisconnected()
        {
            using (var proxy = new Proxy())
            using (var client = new Client(proxy.Port))
            {
                client.Connector.Connect();
                proxy.Accept();
                client.WaitFor(ConnectionStatus.Connected);

                // Closing the proxy closes the peer socket, which the client must see as a
                // disconnect.
                proxy.Dispose();

                client.WaitFor(ConnectionStatus.Disconnected);
            }
        }

        [Fact]
        public void DisconnectingWhileAReadIsPendingReportsNoError()
        {
            using (var proxy = new Proxy())
            using (var client = new Client(proxy.Port))
            {
                client.Connector.Connect();
                proxy.Accept();
                client.WaitFor(ConnectionStatus.Connected);

                client.Connector.Disconnect();

                client.WaitFor(ConnectionStatus.Disconnected);
                Exception error;
                // Allows 500 ms for a late error from the cancelled read; any error taken fails
                // the test and is shown in the message.
                Assert.False(client.Errors.TryTake(out error, TimeSpan.FromMilliseconds(500)), "error " + error);
            }
        }

        [Fact]
        public void RefusedConnectionGivesTheSocketError()
        {
            int port;
            // The listener is stopped right after its port is read, so nothing listens there and
            // the connect is refused.
            using (var proxy = new Proxy()) port = proxy.Port;
            using (var client = new Client(port))
            {
                client.Connector.Connect();

                var error = Assert.IsType<TransportException>(client.Take(client.Errors));
                // The transport error carries the socket's own error code.
                Assert.Equal(SocketError.ConnectionRefused, error.SocketError);
            }
        }

        [Fact]
        public void BadFrameSizesAreRefusedAndLaterFramesStillRead()
        {
            using (var proxy = new Proxy())
            using (var client = new Client(proxy.Port, "64"))
            {
                client.Connector.Connect();
                proxy.Accept();

                // A header announcing 65 bytes exceeds the "64" limit, and no body follows it.
                proxy.Send(new byte[] { 0, 0, 0, 65 });
                Assert.IsType<ArgumentException>(client.Take(client.Errors));
                // A length below the header's own 4 bytes.
                proxy.Send(new byte[] { 0, 0, 0, 2 });
                // A length of 2 is smaller than the header itself, so it cannot be valid.
                Assert.IsType<ArgumentException>(client.Take(client.Errors));

                // A proper frame after two rejected headers must still decode, so the reader
                // cannot have stayed out of step after refusing them.
                proxy.Send(Proxy.Frame(ToClient(PelnerixAuthProtocol.NicknameRequest.DefaultInstance)));
                Assert.IsType<PelnerixAuthProtocol.NicknameRequest>(client.Take(client.Received));
            }
        }

        [Fact]
        public void NetworkSettingsReadsXmlWithUnitSuffixes()
        {
            var settings = NetworkSettings.FromRawXml(
                "<configuration><NetworkSettings hostname='127.0.0.1' port='7000' receive-buffer-size='16K'" +
                " maximum-frame-size='2M' connection-timeout='3s'/></configuration>");

            Assert.Equal("127.0.0.1", settings.Hostname);
            Assert.Equal(7000, settings.Port);
            // "16K" counts in units of 1024.
            Assert.Equal(16 * 1024, settings.ReceiveBufferSize);
            // Not given in the XML, so this is the default.
            Assert.Equal(8192, settings.SendBufferSize);
            Assert.Equal(2 * 1024 * 1024, settings.MaximumFrameSize);
            Assert.Equal(TimeSpan.FromSeconds(3), settings.ConnectionTimeout);
        }
    }
}
