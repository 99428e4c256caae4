using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Google.ProtocolBuffers;
using Pelnerix.Spin;
using Pelnerix.Spin.Connector;
using Pelnerix.Spin.Connector.Network;
using Pelnerix.Spin.Sessions;
using UnityEngine;
using Xunit;
using static com.pelnerix.chat.Protocol;
using static Tests.StartTests;

namespace Tests
{
    /// <summary>Chat and friends between two players (issue 22): the client logged in as "player" and, as the second
    /// player "friend", a plain Spin client on the stand-in's chat or game service.</summary>
    [Collection("UnityEngineLoop")]
    public class ChatTests
    {
        /// <summary>The second player: a Spin connection logged in with the stand-in's encrypted credentials.</summary>
        sealed class Peer : IDisposable
        {
            static readonly CommonMessages.ServiceId Service = CommonMessages.CreateServiceId("peer");
            readonly SpinConnector m_connector;
            readonly BlockingCollection<object> m_received = new BlockingCollection<object>();

            public Peer(int port, params Type[] protocols)
            {
                var connected = new BlockingCollection<ConnectionStatus>();
                m_connector = SpinConnector.Create(new NetworkSettings(new Dictionary<string, string>
                    { { "hostname", "127.0.0.1" }, { "port", port.ToString() }, { "maximum-frame-size", "1M" } }),
                    protocols.Concat(new[] { typeof(AuthProtocol), typeof(PelnerixAuthProtocol) }));
                m_connector.OnDataReceived += m => m_received.Add(m);
                m_connector.OnConnectionStateChange += s => connected.Add(s);
                m_connector.Connect();
                ConnectionStatus status;
                while (connected.TryTake(out status, TimeSpan.FromSeconds(10)) && status != ConnectionStatus.Connected) { }
                m_connector.Write(PelnerixAuthProtocol.EncryptionDetailsRequest.DefaultInstance, CoreSpinServices.AuthenticationService);
                var details = Expect<PelnerixAuthProtocol.EncryptionDetails>();
                var key = RSA.Create();
                int read;
                key.ImportSubjectPublicKeyInfo(details.Cert.ToByteArray(), out read);
                Func<string, ByteString> encrypt = text => ByteString.CopyFrom(key.Encrypt(Encoding.UTF8.GetBytes(details.Salt + text), RSAEncryptionPadding.Pkcs1));
                m_connector.Write(PelnerixAuthProtocol.Credentials.CreateBuilder().SetLogin(encrypt("friend")).SetPassword(encrypt("secret"))
                    .SetEncrypted(true).Build(), CoreSpinServices.AuthenticationService);
                Assert.True(Expect<ProxyProtocol.SessionCreationResult>().Success);
            }

            public void Send(IMessageLite message)
            {
                m_connector.Write(message, Service);
            }

            /// <summary>The next message of that type (others are skipped).</summary>
            public T Expect<T>(Func<T, bool> matches = null) where T : class
            {
                object next;
                while (m_received.TryTake(out next, TimeSpan.FromSeconds(10)))
                    if (next is T && (matches == null || matches((T)next)))
                        return (T)next;
                throw new TimeoutException("no " + typeof(T).Name);
            }

            public void Dispose()
            {
                m_connector.Dispose();
            }
        }

        /// <summary>Presses and releases a key as a typed "key" line does.</summary>
        static void Press(string key)
        {
            var pressed = TypedInput.Execute("key " + key);
            var frame = Time.frameCount;
            RunUntil(() => Time.frameCount > frame + 1);
            Input.SetKey(pressed, false);
        }

        [Fact]
        public void Messages_go_both_ways_and_show_in_the_conversation()
        {
            using (var servers = StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                using (var friend = new Peer(servers.Chat.Port, typeof(com.pelnerix.chat.Protocol)))
                {
                    friend.Send(Connect.DefaultInstance);
                    Assert.True(RunUntil(() => TypedInput.Screens().Contains("contact:Friend/text: Available")), TypedInput.Screens());

                    Assert.True(TypedInput.Click("contact:Friend/background"));
                    Assert.True(TypedInput.Type("chatUserSelector/inputField", "@Friend:hello"));
                    Press("Return");
                    Assert.Equal("hello", friend.Expect<UserMessage>().Message);

                    friend.Send(TellUser.CreateBuilder().SetTargetUser("Player").SetMessage("hi back").Build());
                    Assert.True(RunUntil(() => TypedInput.Screens().Contains("hi back")), TypedInput.Screens());
                    Assert.Contains("Friend", TypedInput.Screens().Split('\n').First(l => l.Contains("hi back")));
                }
            }
        }
    }
}
