/*
 * Tests of network code against servers on 127.0.0.1. LoopbackSpinServer plays the proxy for one
 * client: a background thread accepts the connection, reads length-prefixed frames, decodes each
 * message with the codec and queues it with its service name. The test thread takes messages from
 * that queue with Expect and writes replies with Send. HaapiTests run the HTTP list request
 * against a one-shot server, and NetTests run LoginFrame through the whole auth exchange,
 * decrypting the credentials with an RSA key of their own. The assembly attribute stops any two
 * tests from running at once, because they share the static EngineLoop.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Google.ProtocolBuffers;
using Pelnerix.OMG.Network;
using Pelnerix.Spin;
using Pelnerix.Spin.Connector.Codec;
using UnityEngine;
using Xunit;

// Tests of several classes drive the one Unity stand-in frame loop (EngineLoop is static), and not all of
// them share a collection: run the assembly's tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// A Spin proxy on 127.0.0.1 (port 0) for one client: 4-byte big-endian length frames (the length counts itself) holding
    /// ClientToProxy / ProxyToClient envelopes, read and written with 003's codec.
    /// </summary>
    internal sealed class LoopbackSpinServer : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system choose a free port, which Port then reports.
        /// </summary>
        private readonly TcpListener m_listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly ICodec m_codec;
        private readonly Thread m_thread;
        private NetworkStream m_stream;

        /// <summary>
        /// Filled by the Serve thread and drained by Expect; the second item is the service name,
        /// or null when the envelope has none.
        /// </summary>
        public readonly BlockingCollection<Tuple<IMessageLite, string>> Received = new BlockingCollection<Tuple<IMessageLite, string>>();

        public LoopbackSpinServer(params Type[] protocolClasses)
        {
            // The codec knows the protocols passed in, plus the proxy protocol the exchange always
            // uses.
            m_codec = CodecFactory.ForProtocol(protocolClasses.Concat(new[] { typeof(ProxyProtocol) }));
            m_listener.Start();
            // A background thread does not keep the process alive if Serve is still blocked.
            m_thread = new Thread(Serve) { IsBackground = true };
            m_thread.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)m_listener.LocalEndpoint).Port; }
        }

        /// <summary>The next message of type T the client sent (others are skipped), with its service.</summary>
        public Tuple<T, string> Expect<T>() where T : class, IMessageLite
        {
            Tuple<IMessageLite, string> next;
            // Waits up to 10 seconds for each message. Messages of other types are removed from
            // the queue and lost, so Expect must ask for the types in the order the client sends
            // them.
            while (Received.TryTake(out next, TimeSpan.FromSeconds(10)))
            {
                if (next.Item1 is T)
                    return Tuple.Create((T)next.Item1, next.Item2);
            }
            throw new TimeoutException("no " + typeof(T).Name);
        }

        public void Send(IMessageLite message)
        {
            // Encodes the message into an id and data, then wraps them in the envelope the client
            // reads. The stream is set by Serve when the client connects, so Send is for use after
            // that.
            var envelope = m_codec.Encode(message, null);
            var bytes = ProxyProtocol.ProxyToClient.CreateBuilder().SetMessageUuid(envelope.MessageUuid).SetData(envelope.Data).Build().ToByteArray();
            // The length includes its own 4 bytes: a 20-byte envelope gives 24, written big-endian
            // as 00 00 00 18.
            var size = bytes.Length + 4;
            var length = new[] { (byte)(size >> 24), (byte)(size >> 16), (byte)(size >> 8), (byte)size };
            // Holds the header and the body together so that concurrent Sends cannot interleave
            // their bytes.
            lock (this)
            {
                m_stream.Write(length, 0, 4);
                m_stream.Write(bytes, 0, bytes.Length);
            }
        }

        private void Serve()
        {
            try
            {
                // Accepts a single client; any later connection is not served.
                var client = m_listener.AcceptTcpClient();
                m_stream = client.GetStream();
                while (true)
                {
                    var header = ReadFully(4);
                    // Rebuilds the big-endian length and takes off the 4 bytes of the header
                    // itself to get the envelope's size.
                    var frame = ReadFully(((header[0] << 24) | (header[1] << 16) | (header[2] << 8) | header[3]) - 4);
                    var envelope = ProxyProtocol.ClientToProxy.ParseFrom(frame);
                    IMessageLite message;
                    try
                    {
                        // The codec decodes envelopes in the proxy-to-client form, so the client's
                        // id and data are copied into one before decoding.
                        message = m_codec.Decode(ProxyProtocol.ProxyToClient.CreateBuilder()
                            .SetMessageUuid(envelope.MessageUuid).SetData(envelope.Data).Build());
                    }
                    catch (UnknownMessageException)
                    {
                        continue; // a service this server does not play (quests, offerings...)
                    }
                    Received.Add(Tuple.Create(message, envelope.HasServiceId ? envelope.ServiceId.Name : null));
                }
            }
            catch (Exception)
            {
                // closed
            }
        }

        /// <summary>
        /// A single Read can return fewer bytes than asked, so this reads until all count bytes
        /// have arrived. A return of 0 means the peer closed, and throws.
        /// </summary>
        private byte[] ReadFully(int count)
        {
            var buffer = new byte[count];
            var read = 0;
            while (read < count)
            {
                var n = m_stream.Read(buffer, read, count - read);
                if (n == 0)
                    throw new EndOfStreamException();
                read += n;
            }
            return buffer;
        }

        /// <summary>
        /// Stopping the listener ends a pending accept, and disposing the stream ends a pending
        /// read, so the Serve thread finishes.
        /// </summary>
        public void Dispose()
        {
            m_listener.Stop();
            if (m_stream != null)
                m_stream.Dispose();
        }
    }

    /// <summary>
    /// The Haapi web API list requests against an HTTP server the test runs on 127.0.0.1.
    /// </summary>
    [Collection("UnityEngineLoop")]
    public class HaapiTests
    {
        [Fact]
        public void HaapiItemsList_ParsesItemsAndTotal()
        {
            // The X-Total header must become total 42, and the body's one item must become items
            // with id 7.
            var url = ServeOnce(200, "X-Total: 42\r\n", "[{\"id\":7,\"name\":\"Patch notes\",\"type\":\"CHANGELOG\"}]");
            Assets.Code.Core.Haapi.model.Cms.ItemResponse result = null;
            // The callbacks are success, a second one ignored here, and status error; the status
            // error callback fails the test if it is called.
            var request = new Assets.Code.Core.Haapi.Cms.HaapiCmsItemsList(url, "SITE", "CHANGELOG", "en", 1, 10,
                r => result = r, e => { }, e => Assert.Fail("status error"));

            RunCoroutine(request.Execute());

            Assert.Equal("CHANGELOG", result.key);
            Assert.Equal(42, result.total);
            Assert.Equal(7, result.items.Single().id);
        }

        [Fact]
        public void HaapiItemsList_ErrorBodyGoesToStatusError()
        {
            // A 500 status with a JSON body must reach the status error callback, with its message
            // turned into the matching i18n key.
            var url = ServeOnce(500, "", "{\"status\":500,\"message\":\"CMS_NO_RESPONSE\"}");
            Assets.Code.Core.Haapi.model.shop.HaapiShopStatusError error = null;
            var request = new Assets.Code.Core.Haapi.Cms.HaapiCmsItemsList(url, "SITE", "NEWS", "en", 1, 10,
                r => Assert.Fail("success"), e => { }, e => error = e);

            RunCoroutine(request.Execute());

            Assert.Equal(500, error.status);
            Assert.Equal(Pelnerix.Framework.i18n.i18nTextKey.CMS_NO_RESPONSE, error.message);
        }

        /// <summary>Runs a coroutine to its end, a frame at a time (the HTTP answer comes on a frame).</summary>
        private static void RunCoroutine(IEnumerator routine)
        {
            // A wall-clock limit of 10 seconds, so a request that never finishes fails the test
            // instead of hanging it.
            var end = DateTime.UtcNow.AddSeconds(10);
            while (routine.MoveNext())
            {
                Assert.True(DateTime.UtcNow < end, "timed out");
                // One engine frame for each step of the coroutine, so that the request can make
                // progress.
                EngineLoop.Frame();
            }
        }

        /// <summary>Answers one HTTP request on 127.0.0.1 with the given status, headers and body.</summary>
        private static string ServeOnce(int status, string headers, string body)
        {
            // A fresh listener on a free port for each call.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(() =>
            {
                using (var client = listener.AcceptTcpClient())
                using (var stream = client.GetStream())
                {
                    var request = new StringBuilder();
                    var buffer = new byte[4096];
                    // Reads until the blank line that ends the request headers; a request body is
                    // not read.
                    while (!request.ToString().Contains("\r\n\r\n"))
                        request.Append(Encoding.ASCII.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length)));
                    var content = Encoding.UTF8.GetBytes(body);
                    // The extra headers are placed as they are given, so each one must end in
                    // \r\n, as "X-Total: 42\r\n" does. Connection: close together with
                    // Content-Length tells the client where the body ends.
                    var head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + " X\r\nContent-Type: application/json\r\n" + headers +
                        "Content-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
                    stream.Write(head, 0, head.Length);
                    stream.Write(content, 0, content.Length);
                }
                // The listener stops after one answer.
                listener.Stop();
            }) { IsBackground = true }.Start();
            return "http://127.0.0.1:" + port + "/";
        }
    }

    /// <summary>
    /// The client's connection and services against servers the tests run on 127.0.0.1: the game
    /// server's login, a refused login (the Haapi list request is HaapiTests; the admin console, ConsoleTests).
    /// </summary>
    [Collection("UnityEngineLoop")]
    public class NetTests : IDisposable
    {
        private const string LOGIN = "tester";
        private const string PASSWORD = "secret";

        /// <summary>
        /// The test's own key pair: its public part is sent as the certificate, and the private
        /// part decrypts the credentials the client sends back.
        /// </summary>
        private readonly RSA m_rsa = RSA.Create(1024);
        private LoopbackSpinServer m_server;

        public NetTests()
        {
            // Resets the shared loop before and after each test, so that no frame work from
            // another test runs here.
            EngineLoop.Reset();
        }

        public void Dispose()
        {
            // The server closes the socket; the client's reconnection (it needs the UI) never runs, the loop being reset.
            if (m_server != null)
                m_server.Dispose();
            EngineLoop.Reset();
        }

        /// <summary>
        /// The scene the frames need: GameSingleton (for its Sequencer, not started), an idle
        /// MainStateMachine, and the game server connection.
        /// </summary>
        private OmgServerConnection StartClient()
        {
            // Components are added to an inactive object so they are not started; they only fill
            // the singleton slots.
            var sleeping = new GameObject("Sleeping");
            sleeping.SetActive(false);
            var singleton = sleeping.AddComponent<GameSingleton>();
            var stateMachine = sleeping.AddComponent<Assets.Code.Game.Main.MainStateMachine>();
            // The sequencer sits on its own active object, and the singleton gets it through its
            // private field.
            var sequencer = new GameObject("Sequencer").AddComponent<Assets.Code.Core.Sequencer>();
            EngineLoop.SetField(singleton, "m_sequencer", sequencer);
            // The static instances are set by reflection, because the code the frames run looks
            // them up there.
            typeof(GameSingleton).GetField("m_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, singleton);
            typeof(Assets.Code.Game.Main.MainStateMachine).GetField("m_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, stateMachine);

            // The login frame sends the saved login and password, so both are set before
            // connecting.
            PlayerPreferences.UseGuest = false;
            PlayerPreferences.LastLogin = LOGIN;
            PlayerPreferences.LastPassword = PASSWORD;

            var connection = new GameObject("Connection").AddComponent<OmgServerConnection>();
            // One frame lets the connection component start before the caller uses
            // OmgMain.Connection.
            EngineLoop.Run(1);
            return connection;
        }

        private static void RunUntil(Func<bool> condition)
        {
            // Runs up to 500 and then checks the condition again, so that a timeout fails the
            // test.
            EngineLoop.RunUntil(condition, 500);
            Assert.True(condition(), "timed out");
        }

        /// <summary>
        /// Plays the server's side of the auth exchange up to the credentials, which it checks.
        /// </summary>
        private void Authenticate(LoginFrame frame)
        {
            m_server = new LoopbackSpinServer(typeof(AuthProtocol), typeof(Pelnerix.Spin.Sessions.PelnerixAuthProtocol),
                typeof(Pelnerix.OMG.Player.PlayerPublicProtocol));
            // Points the client at the loopback server's port.
            frame.ConnectWithCredentials(new UrlsConf.ServerData { Host = "127.0.0.1", Port = m_server.Port });

            RunUntil(() => m_server.Received.Count > 0);
            // The client's first message is its protocol versions, sent on "spin:proxy".
            Assert.Equal("spin:proxy", m_server.Expect<ProxyProtocol.VersionsUsed>().Item2);
            // Offers a single login scheme, which the client must select.
            m_server.Send(AuthProtocol.Start.CreateBuilder().AddSchemes("pelnerix-login-password").Build());

            // Waits for two messages, the scheme selection and the encryption details request.
            RunUntil(() => m_server.Received.Count >= 2);
            Assert.Equal("pelnerix-login-password", m_server.Expect<AuthProtocol.SelectScheme>().Item1.Scheme);
            m_server.Expect<Pelnerix.Spin.Sessions.PelnerixAuthProtocol.EncryptionDetailsRequest>();
            // The public key and the salt the client must use to encrypt the credentials.
            m_server.Send(Pelnerix.Spin.Sessions.PelnerixAuthProtocol.EncryptionDetails.CreateBuilder()
                .SetCert(ByteString.CopyFrom(m_rsa.ExportSubjectPublicKeyInfo())).SetSalt("salt-").Build());

            RunUntil(() => m_server.Received.Count > 0);
            var credentials = m_server.Expect<Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Credentials>();
            Assert.Equal("spin:authentication", credentials.Item2);
            // Each credential is encrypted with PKCS#1 padding and carries the salt in front: the
            // login arrives as "salt-tester".
            Assert.Equal("salt-" + LOGIN, Encoding.UTF8.GetString(m_rsa.Decrypt(credentials.Item1.Login.ToByteArray(), RSAEncryptionPadding.Pkcs1)));
            Assert.Equal("salt-" + PASSWORD, Encoding.UTF8.GetString(m_rsa.Decrypt(credentials.Item1.Password.ToByteArray(), RSAEncryptionPadding.Pkcs1)));
        }

        [Fact]
        public void Login_EndsInSession_AndInitialDataFillsTheProfile()
        {
            StartClient();
            var frame = new LoginFrame(OmgMain.Connection, false);
            var accountReady = false;
            // Once the session exists, the handler asks for the player's initial data, which is
            // the command the server then expects.
            frame.SessionSuccessfullyCreated += result => frame.PlayerInitialData();
            frame.AccountReady += () => accountReady = true;
            Authenticate(frame);

            m_server.Send(ProxyProtocol.SessionCreationResult.CreateBuilder().SetSuccess(true).SetReconnection(false).Build());
            RunUntil(() => m_server.Received.Count > 0);
            // The initial data request goes to the "omg-players" service, and after a successful
            // session the connection accepts all messages, not only high-priority ones.
            Assert.Equal("omg-players", m_server.Expect<Pelnerix.OMG.Player.PlayerPublicProtocol.GetPlayerInitialDataCmd>().Item2);
            Assert.False(OmgMain.Connection.AllowOnlyHighPriorityMessage);

            // A minimal account event with every required field; the nickname is what the profile
            // must show.
            m_server.Send(Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerAccountLoadedEvent.CreateBuilder()
                .SetHash(1).SetNickName("Tester").SetAdmin(true).SetAccountType("PELNERIX").SetTutorialStep(0).SetKamas(0)
                .SetFragments(0).SetWheelTokens(0).SetClientPrefs(Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.DefaultInstance)
                .SetSeasonRank(Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.CreateBuilder()
                    .SetXp(0).SetLevel(1).SetFloorXpForLevel(0).SetCeilXPForLevel(10).SetBestLevel(1)).Build());
            RunUntil(() => accountReady);

            Assert.Equal("Tester", OmgMain.PlayerProfile.NickName);
            // A successful login must turn on automatic login in the preferences.
            Assert.True(PlayerPreferences.AutoLogin);
        }

        [Fact]
        public void RefusedLogin_ReportsItsAuthenticationError()
        {
            StartClient();
            var frame = new LoginFrame(OmgMain.Connection, false);
            ProxyProtocol.SessionCreationResult refused = null;
            frame.SessionCreationError += result => refused = result;
            Authenticate(frame);

            // A refused session must reach SessionCreationError carrying its error code.
            m_server.Send(ProxyProtocol.SessionCreationResult.CreateBuilder().SetSuccess(false)
                .SetError(AuthProtocol.AuthenticationError.CREDENTIALS_MISMATCH).Build());
            RunUntil(() => refused != null);

            Assert.Equal(AuthProtocol.AuthenticationError.CREDENTIALS_MISMATCH, refused.Error);
            // After the refusal the connection still accepts only high-priority messages.
            Assert.True(OmgMain.Connection.AllowOnlyHighPriorityMessage);
        }

    }
}
