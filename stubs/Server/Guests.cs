// Stand-in server (not the game's servers): guest accounts. The web API's guest creation makes an account with a login
// and password of its own (kept with the accounts, starting as the settings' NewGuest); a login whose account has no
// nickname yet is asked for one (NicknameRequest, the NicknameResponse checked, NicknameResult) before its session
// exists; a guest's upgrade (ValidateGuestInitCmd, ValidateGuestEncryptionEvent, ValidateGuestCmd answered with a
// NicknameResult) gives the account the login, password and nickname typed.
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using Google.ProtocolBuffers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Pelnerix.OMG.Guest;
using Pelnerix.Spin.Sessions;

namespace StandInServer
{
    public sealed partial class Settings
    {
        /// <summary>What a new guest account starts with (its login, password and nickname are made apart).</summary>
        public Account NewGuest { get; set; } = new Account();
    }

    public sealed class Guests : GameFeature
    {
        /// <summary>Logins that wait for their nickname, by session.</summary>
        private static readonly ConditionalWeakTable<Session, Account> s_waitingForNickname = new ConditionalWeakTable<Session, Account>();
        /// <summary>The salt handed to a session for its upgrade.</summary>
        private readonly ConditionalWeakTable<Session, object> m_salts = new ConditionalWeakTable<Session, object>();
        private readonly RSA m_key = RSA.Create(2048);
        private readonly Random m_random = new Random();

        /// <summary>The web API's CreateGuest: a new guest account, answered as its JSON login and password.</summary>
        public static string Create(Settings settings)
        {
            lock (SpinService.s_stateLock)
            {
                var account = JsonConvert.DeserializeObject<Account>(JsonConvert.SerializeObject(settings.NewGuest));
                account.Login = "guest-" + Guid.NewGuid().ToString("N").Substring(0, 12);
                account.Password = Guid.NewGuid().ToString("N");
                account.NickName = null;
                account.AccountType = "GUEST";
                settings.Accounts.Add(account);
                return new JObject { { "login", account.Login }, { "password", account.Password } }.ToString();
            }
        }

        /// <summary>At the login: an account without a nickname is asked for one (true), its session waiting.</summary>
        public static bool AskNickname(Session session, Account account)
        {
            if (!string.IsNullOrEmpty(account.NickName))
                return false;
            s_waitingForNickname.AddOrUpdate(session, account);
            session.Peer.Send(PelnerixAuthProtocol.NicknameRequest.DefaultInstance);
            return true;
        }

        /// <summary>The nickname a waiting login chose: its account once the nickname is taken, else null (refused).</summary>
        public static Account NicknameChosen(Settings settings, Session session, PelnerixAuthProtocol.NicknameResponse response)
        {
            Account account;
            if (!s_waitingForNickname.TryGetValue(session, out account))
                return null;
            var refusal = Refusal(settings, account, response.Nickname);
            if (refusal != null)
            {
                session.Peer.Send(refusal);
                return null;
            }
            s_waitingForNickname.Remove(session);
            account.NickName = response.Nickname;
            session.Peer.Send(PelnerixAuthProtocol.NicknameResult.CreateBuilder().SetSuccess(true).Build());
            return account;
        }

        /// <summary>Null when the account may take the nickname, else the refusal (with free nicknames like it).</summary>
        private static PelnerixAuthProtocol.NicknameResult Refusal(Settings settings, Account account, string nickname)
        {
            var result = PelnerixAuthProtocol.NicknameResult.CreateBuilder().SetSuccess(false);
            if (string.IsNullOrWhiteSpace(nickname))
                return result.SetKey("nickname_empty").SetText("A nickname is required.").Build();
            Func<string, bool> taken = name => settings.Accounts.Any(a => a != account && string.Equals(a.NickName, name, StringComparison.OrdinalIgnoreCase));
            if (!taken(nickname))
                return null;
            return result.SetKey("nickname_taken").SetText("This nickname is already taken.")
                .AddRangeSuggests(Enumerable.Range(1, 99).Select(i => nickname + i).Where(n => !taken(n)).Take(3)).Build();
        }

        public override bool Handle(Session session, IMessageLite message)
        {
            if (message is GuestPublicProtocol.ValidateGuestInitCmd)
            {
                var salt = (long)(m_random.NextDouble() * long.MaxValue);
                m_salts.AddOrUpdate(session, salt);
                session.Peer.Send(GuestPublicProtocol.ValidateGuestEncryptionEvent.CreateBuilder()
                    .SetCert(ByteString.CopyFrom(m_key.ExportSubjectPublicKeyInfo())).SetSalt(salt).Build());
                return true;
            }
            var command = message as GuestPublicProtocol.ValidateGuestCmd;
            if (command == null)
                return false;
            var login = Decrypt(session, command.Login);
            var password = Decrypt(session, command.Password);
            var account = session.Account;
            var refusal = string.IsNullOrEmpty(login) || string.IsNullOrEmpty(password)
                ? PelnerixAuthProtocol.NicknameResult.CreateBuilder().SetSuccess(false).SetKey("pelnerix_login_invalid").SetText("Enter a login and a password.").Build()
                : Settings.Accounts.Any(a => a != account && a.Login == login)
                ? PelnerixAuthProtocol.NicknameResult.CreateBuilder().SetSuccess(false).SetKey("pelnerix_login_exist").SetText("This login is already used.").Build()
                : Refusal(Settings, account, command.Nickname);
            if (refusal == null)
            {
                account.Login = login;
                account.Password = password;
                account.NickName = command.Nickname;
                account.AccountType = "PELNERIX";
            }
            session.Peer.Send(refusal ?? PelnerixAuthProtocol.NicknameResult.CreateBuilder().SetSuccess(true).Build());
            return true;
        }

        /// <summary>A text the client encrypted with this feature's key after the session's salt; null when it is not that.</summary>
        private string Decrypt(Session session, ByteString data)
        {
            object salt;
            if (!m_salts.TryGetValue(session, out salt))
                return null;
            try
            {
                var text = Encoding.UTF8.GetString(m_key.Decrypt(data.ToByteArray(), RSAEncryptionPadding.Pkcs1));
                return text.StartsWith(salt.ToString(), StringComparison.Ordinal) ? text.Substring(salt.ToString().Length) : null;
            }
            catch (CryptographicException)
            {
                return null;
            }
        }
    }
}
