/*
 * Builds authentication messages for two kinds of credentials, each answering a named scheme with
 * a protocol buffer message. In the encrypted schemes, the server-supplied salt is prefixed to the
 * secret, encoded as UTF-8 and encrypted with the certificate decoded from the encryption details.
 * GetClientSpecs then adds a client description of device class and operating system. ValidSchemes
 * lists the schemes that each CreateMessage accepts, and any other scheme throws. The login and
 * password are read from player preferences each time a message is built.
 */
using System.Collections.Generic;
using System.Text;
using Pelnerix.Launcher.Messages;
using static Pelnerix.Spin.Sessions.PelnerixAuthProtocol;
using Assets.Code.Core.Extensions;
using Google.ProtocolBuffers;
using UnityEngine;
using ClientSpecs = Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs;
using Credentials = Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Credentials;
using SimpleAuthProtocol = Pelnerix.Spin.SimpleAuthProtocol;
using Spin = Pelnerix.Spin;
using Token = Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Token;

namespace Pelnerix.OMG.Network
{
    public static class CredentialsHelper
    {
        /// <summary>
        /// Device class comes from the mobile check, so editors and standalone players count as
        /// desktop. The operating system comes from the runtime platform.
        /// </summary>
        public static ClientSpecs GetClientSpecs()
        {
            var clientSpecs = ClientSpecs.CreateBuilder().SetClientType(ClientSpecs.Types.ClientType.game);

            if (Application.isMobilePlatform)
            {
                // On a mobile platform, anything not reported as a phone is sent as a tablet.
                if (!PlayerPreferences.IsPhone())
                {
                    clientSpecs.SetDevice(ClientSpecs.Types.Device.tablet);
                }
                else
                {
                    clientSpecs.SetDevice(ClientSpecs.Types.Device.smartphone);
                }
            } else
            {
                clientSpecs.SetDevice(ClientSpecs.Types.Device.desktop);
            }

            switch (Application.platform)
            {
                case RuntimePlatform.Android:
                    clientSpecs.SetOs(ClientSpecs.Types.OS.android);
                    break;
                case RuntimePlatform.WindowsEditor:
                case RuntimePlatform.WindowsPlayer:
                    clientSpecs.SetOs(ClientSpecs.Types.OS.windows);
                    break;
                case RuntimePlatform.WSAPlayerARM:
                case RuntimePlatform.WSAPlayerX64:
                case RuntimePlatform.WSAPlayerX86:
                case RuntimePlatform.WP8Player:
                    clientSpecs.SetOs(ClientSpecs.Types.OS.windows_store);
                    break;
                case RuntimePlatform.LinuxPlayer:
                    clientSpecs.SetOs(ClientSpecs.Types.OS.linux);
                    break;
                case RuntimePlatform.OSXEditor:
                case RuntimePlatform.OSXPlayer:
                case RuntimePlatform.OSXDashboardPlayer:
                    clientSpecs.SetOs(ClientSpecs.Types.OS.mac);
                    break;
                case RuntimePlatform.IPhonePlayer:
                    clientSpecs.SetOs(ClientSpecs.Types.OS.ios);
                    break;
                // Web players and any unlisted platform leave the operating system unset on the
                // built specs.
                case RuntimePlatform.WindowsWebPlayer:
                case RuntimePlatform.OSXWebPlayer:
                default:
                    break;
            }

            return clientSpecs.Build();
        }
    }

    public class TokenCredentials : ICredentials
    {
        /// <summary>
        /// The one scheme name, used both as the only entry of VALID_SCHEMES and as the match in
        /// CreateMessage, so changing it changes both.
        /// </summary>
        private const string TOKEN = "pelnerix-token";
        private readonly ApiToken m_apiToken;

        public TokenCredentials(ApiToken apiToken)
        {
            m_apiToken = apiToken;
        }

        /// <summary>
        /// One static list shared by every instance and returned as is by ValidSchemes, so a change
        /// to it by a caller affects all token credentials.
        /// </summary>
        private static readonly List<string> VALID_SCHEMES = Assets.Code.Core.Extensions.Lists.Single(TOKEN);
        /// <summary>
        /// A null API token gives an empty string, so the message then carries only the encrypted
        /// salt. For example, salt "ab" and token "xyz" encrypt "abxyz".
        /// </summary>
        private string Token() => m_apiToken == null ? string.Empty : m_apiToken.Value;

        public IMessageLite CreateMessage(string scheme, EncryptionDetails details)
        {
            if (TOKEN.Equals(scheme))
            {
                var cert = X509Certificate.Decode(details.Cert);
                var salt = details.Salt;
                var encryptedToken = cert.Encrypt(Encoding.UTF8.GetBytes(salt + Token()), false);
                return Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Token.CreateBuilder().SetToken_(ByteString.CopyFrom(encryptedToken))
                    .SetEncrypted(true).SetClient(CredentialsHelper.GetClientSpecs()).Build();
            }
            // TOKEN.Equals(null) is false, so a null scheme also ends here.
            throw new System.Exception("scheme unknown: " + scheme);
        }

        public List<string> ValidSchemes() => VALID_SCHEMES;
    }

    /// <summary>
    /// Answers two schemes from the same stored login and password: a plain password message, or an
    /// encrypted login-and-password message with client specs.
    /// </summary>
    public class UserPasswordCredentials : ICredentials
    {
        private const string SIMPLE = "simple";
        private const string LOGIN_PASSWORD = "pelnerix-login-password";

        private static readonly List<string> VALID_SCHEMES = new List<string>(new[] { SIMPLE, LOGIN_PASSWORD });

        public IMessageLite CreateMessage(string scheme, EncryptionDetails details)
        {
            // Both values are picked by the same UseGuest flag, so a guest login is never paired
            // with the last-used password or the reverse.
            string login = PlayerPreferences.UseGuest ? PlayerPreferences.GuestLogin : PlayerPreferences.LastLogin;
            string password = PlayerPreferences.UseGuest ? PlayerPreferences.GuestPassword : PlayerPreferences.LastPassword;
            switch (scheme)
            {

                // Only the password is sent, with no login, salt, encryption or client specs, and
                // the details argument is not read on this path.
                case SIMPLE:
                    var simpleAuthCredentials = SimpleAuthProtocol.Credentials.CreateBuilder().SetPassword(password);
                    return simpleAuthCredentials.Build();

                case LOGIN_PASSWORD:
                    {
                        // Login and password are encrypted separately, each with the same salt in
                        // front.
                        var cert = X509Certificate.Decode(details.Cert);
                        var salt = details.Salt;
                        var encryptedLogin = cert.Encrypt(Encoding.UTF8.GetBytes(salt + login), false);
                        var encryptedPassword = cert.Encrypt(Encoding.UTF8.GetBytes(salt + password), false);

                        return Credentials.CreateBuilder().SetLogin(ByteString.CopyFrom(encryptedLogin))
                            .SetPassword(ByteString.CopyFrom(encryptedPassword)).SetClient(CredentialsHelper.GetClientSpecs()).SetEncrypted(true)
                            .Build();
                    }

                // A null scheme matches no case and also ends here.
                default:
                    throw new System.Exception("scheme unknown: " + scheme);
            }
        }

        public List<string> ValidSchemes() => VALID_SCHEMES;
    }
}
