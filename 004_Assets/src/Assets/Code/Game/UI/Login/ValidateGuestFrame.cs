/*
 * Handles the network side of guest validation. The constructor registers queued handlers for the
 * server's encryption event, which stores a certificate and salt, and for the nickname result.
 * SendInitMessage opens the exchange, and SendValidateGuestCmd later sends email, encrypted login
 * and password, nickname, language and the steam flag using the stored certificate and salt. A
 * result either saves the new credentials and raises onSuccess, or shows the server text with up
 * to ten nickname suggestions and re-enables the form inputs.
 */
using Pelnerix.Framework;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Pelnerix.OMG.Network;
using Pelnerix.OMG.Guest;
using Assets.Code.Game.UI.Login;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace Assets.Code.Game.UI.Login
{
    public class ValidateGuestFrame : MessageFrame
    {
        #region events
        public event Action onSuccess;
        #endregion

        #region fields
        private ValidateGuestUI m_ui = null;
        /// <summary>
        /// Set only by OnEncryptionEvent and needed by EncryptPassword, so the encryption event
        /// must arrive before the validate command is sent.
        /// </summary>
        private Google.ProtocolBuffers.ByteString m_cert;
        /// <summary>
        /// Prepended as decimal text to each value before encryption.
        /// </summary>
        private long m_salt;
        private bool m_steam = false;
        #endregion

        #region methods
        public ValidateGuestFrame(IConnection connection, ValidateGuestUI ui, bool steam):
            base(connection)
        {
            m_ui = ui;
            m_steam = steam;
            WhenReceiveEnqueue<GuestPublicProtocol.ValidateGuestEncryptionEvent>(OnEncryptionEvent);
            WhenReceiveEnqueue<Pelnerix.Spin.Sessions.PelnerixAuthProtocol.NicknameResult>(OnNicknameResult);
        }

        private IEnumerator OnEncryptionEvent(GuestPublicProtocol.ValidateGuestEncryptionEvent arg1)
        {
            m_cert = arg1.Cert;
            m_salt = arg1.Salt;
            yield break;
        }

        private IEnumerator OnNicknameResult(Pelnerix.Spin.Sessions.PelnerixAuthProtocol.NicknameResult arg1)
        {
            OnResult(arg1.Success, arg1.SuggestsList, arg1.Key, arg1.Text);
            yield break;
        }


        public void SendInitMessage()
        {
            GuestPublicProtocol.ValidateGuestInitCmd msg = GuestPublicProtocol.ValidateGuestInitCmd.CreateBuilder()
                .Build();
            OmgMain.Connection.Send(msg, OmgServerConnection.PLAYER_SERVICE_ID, false);
        }

        public void SendValidateGuestCmd()
        {
            // The login value is built from the email and encrypted like the password, and
            // SetEncrypted(true) flags both; the language code is lower-cased.
            var builder = GuestPublicProtocol.ValidateGuestCmd.CreateBuilder()
                .SetEmail(m_ui.Email)
                .SetLogin(EncryptPassword(m_ui.Email))
                .SetNickname(m_ui.Nickname)
                .SetPassword(EncryptPassword(m_ui.Password))
                .SetLang(GameSingleton.Instance.Language.code.ToLower())
                .SetEncrypted(true)
                .SetSteam(m_steam);
            GuestPublicProtocol.ValidateGuestCmd msg = builder
                .Build();
            OmgMain.Connection.Send(msg, OmgServerConnection.PLAYER_SERVICE_ID, false);
        }

        private Google.ProtocolBuffers.ByteString EncryptPassword(string password)
        {
            // Uses the RSA provider decoded from the certificate stored by the encryption event.
            RSACryptoServiceProvider Rcsp = X509Certificate.Decode(m_cert);
            // Encrypts the UTF-8 bytes of salt followed by the value, with PKCS#1 v1.5 padding
            // since the OAEP flag is false; for example, salt 42 and value "abc" encrypt the bytes
            // of "42abc".
            return Google.ProtocolBuffers.ByteString.CopyFrom(Rcsp.Encrypt(Encoding.UTF8.GetBytes(m_salt + password), false));
        }

        private void OnResult(bool success, IList<string> suggests, string key, string text)
        {
            // On success onSuccess is raised first, then the typed email and password become the
            // remembered login, guest credentials are cleared and the profile account type is
            // switched.
            if (success)
            {
                onSuccess.SafeInvoke();
                PlayerPreferences.LastLogin = m_ui.Email;
                PlayerPreferences.LastPassword = m_ui.Password;
                PlayerPreferences.RememberPassword = true;
                PlayerPreferences.GuestLogin = string.Empty;
                PlayerPreferences.GuestPassword = string.Empty;
                PlayerPreferences.UseGuest = false;
                PlayerPreferences.Save();
                Assets.Code.Network.ConnectionMethod.CredentialProvider.ResetGameCredentialProvider();
                OmgMain.PlayerProfile.AccountType = "PELNERIX";
            }
            else
            {
                StringBuilder message = new StringBuilder();
                message.Append(text);
                // Suggestions are skipped when the key reports an existing login or the list is
                // empty; otherwise at most the first ten are listed comma-separated, so [a, b]
                // gives the text, a newline, the suggestion label and "a, b".
                if (!"pelnerix_login_exist".Equals(key) && suggests.Count > 0)
                {
                    message.Append("\n").Append(GameSingleton.GetText(i18nBootKey.NICKNAME_SUGGEST));
                    for (int i = 0; i < Math.Min(suggests.Count, 10); i++)
                    {
                        if (i != 0)
                        {
                            message.Append(", ");
                        }
                        message.Append(suggests[i]);
                    }
                }
                m_ui.Text = message.ToString();
                // Restores the form inputs so the player can edit and resubmit.
                m_ui.SetInputInteractable(true);
            }
        }

        #endregion
    }
}
