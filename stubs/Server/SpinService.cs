// Stand-in server (not the game's server): a Spin TCP endpoint on 127.0.0.1 that runs the login exchange
// the client codes (AuthProtocol.Start, SelectScheme, EncryptionDetails with a key it makes, encrypted
// Credentials checked against its accounts, SessionCreationResult) and hands the session's other
// messages to the service behind it (game or chat).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Google.ProtocolBuffers;
using Pelnerix.Spin;
using Pelnerix.Spin.Sessions;

namespace StandInServer
{
    /// <summary>One logged-in (or logging-in) client.</summary>
    public sealed class Session
    {
        public SpinPeer Peer;
        public string Salt;
        public Account Account;
        /// <summary>The service this session is connected to.</summary>
        public SpinService Service;
    }

    public abstract class SpinService : IDisposable
    {
        private static readonly string[] SCHEMES = { "pelnerix-login-password", "pelnerix-token" };

        protected readonly Settings m_settings;
        private readonly TcpListener m_listener;
        private readonly MessageTypes m_types;
        private readonly RSA m_key = RSA.Create(2048);
        private readonly List<Session> m_sessions = new List<Session>();
        /// <summary>The accounts' state is shared by the game and chat sessions: one message is handled at a time.</summary>
        internal static readonly object s_stateLock = new object();

        protected SpinService(Settings settings, int port, IEnumerable<Type> protocolClasses)
        {
            m_settings = settings;
            m_types = new MessageTypes(protocolClasses.Concat(new[]
                { typeof(ProxyProtocol), typeof(AuthProtocol), typeof(PelnerixAuthProtocol), typeof(SimpleAuthProtocol) }));
            m_listener = new TcpListener(IPAddress.Parse(settings.Host), port);
        }

        public int Port { get { return ((IPEndPoint)m_listener.LocalEndpoint).Port; } }

        /// <summary>The stand-in servers this service is one of.</summary>
        public Servers Servers { get; internal set; }

        public void Start()
        {
            m_listener.Start();
            new Thread(AcceptLoop) { IsBackground = true, Name = GetType().Name }.Start();
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    var session = new Session { Peer = new SpinPeer(m_listener.AcceptTcpClient(), m_types), Service = this };
                    lock (m_sessions)
                        m_sessions.Add(session);
                    new Thread(() => Serve(session)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
                // the listener was stopped
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
                // stopped before this accept began
            }
        }

        /// <summary>The sessions connected now.</summary>
        public List<Session> Sessions
        {
            get { lock (m_sessions) return m_sessions.ToList(); }
        }

        private void Serve(Session session)
        {
            var peer = session.Peer;
            try
            {
                IMessageLite message;
                string service;
                while (peer.Read(out message, out service))
                {
                    if (message == null)
                        Console.WriteLine("[{0}] unknown message for service {1}", GetType().Name, service);
                    else
                        lock (s_stateLock)
                            Handle(session, message, service);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("[{0}] connection closed: {1}", GetType().Name, (e.InnerException ?? e).Message);
            }
            finally
            {
                lock (m_sessions)
                    m_sessions.Remove(session);
                peer.Dispose();
                if (session.Account != null)
                    lock (s_stateLock)
                        Closed(session);
            }
        }

        /// <summary>Runs the action as a message is handled (one at a time): for work a service starts on its own, e.g. a timer.</summary>
        public static void Locked(Action action)
        {
            lock (s_stateLock)
                action();
        }

        private void Handle(Session session, IMessageLite message, string service)
        {
            var peer = session.Peer;
            if (message is ProxyProtocol.VersionsUsed)
            {
                peer.Send(AuthProtocol.Start.CreateBuilder().AddRangeSchemes(SCHEMES).Build());
            }
            else if (message is ProxyProtocol.Ping)
            {
                var ping = (ProxyProtocol.Ping)message;
                peer.Send(ProxyProtocol.Pong.CreateBuilder().SetTimestamp(ping.Timestamp).SetId(ping.Id).Build());
            }
            else if (message is ProxyProtocol.Heartbeat || message is AuthProtocol.SelectScheme)
            {
            }
            else if (message is PelnerixAuthProtocol.EncryptionDetailsRequest)
            {
                session.Salt = Guid.NewGuid().ToString("N");
                peer.Send(PelnerixAuthProtocol.EncryptionDetails.CreateBuilder()
                    .SetCert(ByteString.CopyFrom(m_key.ExportSubjectPublicKeyInfo())).SetSalt(session.Salt).Build());
            }
            else if (message is PelnerixAuthProtocol.Credentials)
            {
                var credentials = (PelnerixAuthProtocol.Credentials)message;
                var login = Decrypt(session, credentials.Login);
                var password = Decrypt(session, credentials.Password);
                var account = m_settings.Accounts.FirstOrDefault(a => a.Login == login && a.Password == password);
                EndAuthentication(session, account);
            }
            else if (message is PelnerixAuthProtocol.NicknameResponse)
            {
                // the login waits for the account's nickname (Guests.cs)
                var account = Guests.NicknameChosen(m_settings, session, (PelnerixAuthProtocol.NicknameResponse)message);
                if (account != null)
                    EndAuthentication(session, account);
            }
            else if (message is PelnerixAuthProtocol.Token || message is SimpleAuthProtocol.Credentials)
            {
                // this stand-in hands out no tokens and knows accounts by login only
                EndAuthentication(session, null);
            }
            else if (session.Account == null)
            {
                Console.WriteLine("[{0}] {1} before the session exists", GetType().Name, message.GetType().Name);
            }
            else if (!HandleInSession(session, message, service))
            {
                Console.WriteLine("[{0}] no answer to {1}", GetType().Name, message.GetType().Name);
            }
        }

        private string Decrypt(Session session, ByteString data)
        {
            if (session.Salt == null)
                return null;
            try
            {
                var text = Encoding.UTF8.GetString(m_key.Decrypt(data.ToByteArray(), RSAEncryptionPadding.Pkcs1));
                return text.StartsWith(session.Salt, StringComparison.Ordinal) ? text.Substring(session.Salt.Length) : null;
            }
            catch (CryptographicException)
            {
                return null;
            }
        }

        private void EndAuthentication(Session session, Account account)
        {
            var result = ProxyProtocol.SessionCreationResult.CreateBuilder().SetSuccess(account != null);
            if (account == null)
            {
                result.SetError(AuthProtocol.AuthenticationError.CREDENTIALS_MISMATCH);
                session.Peer.Send(result.Build());
                // the proxy then cancels the connection; the client explains it by the refusal above
                session.Peer.Send(ProxyProtocol.Disconnection.CreateBuilder().SetReason(ProxyProtocol.DisconnectionReason.CONNECTION_CANCELLED).Build());
                return;
            }
            if (Guests.AskNickname(session, account))
                return;
            session.Account = account;
            session.Peer.Send(PelnerixAuthProtocol.AuthSuccess.CreateBuilder().SetNickName(account.NickName).Build());
            // a game running for the account is offered back
            var tags = ReconnectionTags(account).ToList();
            session.Peer.Send(result.SetSession(MessageTypes.UuidOf(Guid.NewGuid())).SetReconnection(tags.Count > 0).AddRangeReconnectionTags(tags).Build());
        }

        /// <summary>A message of a logged-in session; false when this service has no answer to it.</summary>
        protected abstract bool HandleInSession(Session session, IMessageLite message, string service);

        /// <summary>The tags of what the account left running (a game: "Match"), given with its new session.</summary>
        protected virtual IEnumerable<string> ReconnectionTags(Account account)
        {
            return Enumerable.Empty<string>();
        }

        /// <summary>A logged-in session's connection has ended.</summary>
        protected virtual void Closed(Session session)
        {
        }

        public void Dispose()
        {
            m_listener.Stop();
            foreach (var session in Sessions)
                session.Peer.Dispose();
        }
    }
}
