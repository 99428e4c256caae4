/*
 * Drives the client side of login over an IConnection. The constructor registers one coroutine
 * handler per incoming server message type. ConnectWithCredentials gets credentials from the
 * ICredentialProvider before opening the connection, and the handlers then walk through the
 * handshake. The server's Start picks a scheme, which is stored in m_authScheme and followed by a
 * request for encryption details; the stored credentials turn the EncryptionDetails reply into the
 * authentication message. Session results, disconnection notices, nickname messages and connection
 * errors are passed on through the public events. The handlers share the stored credentials and
 * scheme, so Start must be handled before EncryptionDetails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Network.ConnectionMethod;
using Google.ProtocolBuffers;

namespace Pelnerix.OMG.Network
{
	/// <summary>
	/// Tools used to manage the connection in Unity
	/// </summary>
	public abstract class MessageFrameWithAuthentication : MessageFrame
	{
		#region Public events
        
		/// <summary>
		/// Launch when the session is successfully created with the server and receive the rights to access omg
		/// </summary>
		public event Action<Pelnerix.Spin.ProxyProtocol.SessionCreationResult> SessionSuccessfullyCreated;
        
		/// <summary>
		/// Launch when an error happened during the session creation 
		/// </summary>
		public event Action<Pelnerix.Spin.ProxyProtocol.SessionCreationResult> SessionCreationError;

		/// <summary>
		/// Launch when a disconnection frame need to be send by the network
		/// </summary>
		public event Action<Pelnerix.Spin.ProxyProtocol.Disconnection> NetworkDisconnection;

		/// <summary>
		/// Launch when an error occured on the network
		/// </summary>
		public event Action ConnectionError;
        
		/// <summary>
		/// Launch when the server request a new pseudo
		/// </summary>
		public event Action NicknameRequest;

		/// <summary>
		/// Launch when the server send a message as a result of the attempt to change the pseudo
		/// </summary>
		public event Action<bool, IList<string>, string, string> NicknameResult;

		#endregion
        
		#region Private values
        
		private readonly ICredentialProvider m_credentialProvider;
		/// <summary>
		/// Set only in the ConnectWithCredentials callback and read by OnAuthStart and
		/// OnAuthEncryptionDetails, so those handlers rely on an earlier ConnectWithCredentials
		/// call.
		/// </summary>
		private ICredentials m_currentCredentials;
		/// <summary>
		/// Scheme chosen in OnAuthStart and reused by OnAuthEncryptionDetails to build the
		/// credential message for the same scheme.
		/// </summary>
		private string m_authScheme;
		
		#endregion
		
		#region Construction
        
		protected MessageFrameWithAuthentication(IConnection connection, ICredentialProvider credentialProvider)
			: base(connection)
		{
			// m_connection is assigned by the base constructor, so it can be subscribed here;
			// Dispose removes this subscription again.
			m_connection.OnError += OnConnectionError;

			m_credentialProvider = credentialProvider;

			// Each registration goes through the base class so Dispose can unregister it, and each
			// handler runs as a coroutine through the sequencer rather than directly as a plain
			// call.
			WhenReceiveEnqueue<Pelnerix.Spin.Sessions.PelnerixAuthProtocol.NicknameRequest>(OnNicknameRequest);
			WhenReceiveEnqueue<Pelnerix.Spin.Sessions.PelnerixAuthProtocol.NicknameResult>(OnNicknameResult);

            WhenReceiveEnqueue<Pelnerix.Spin.AuthProtocol.Start>(OnAuthStart);
            WhenReceiveEnqueue<Pelnerix.Spin.Sessions.PelnerixAuthProtocol.EncryptionDetails>(OnAuthEncryptionDetails);

            WhenReceiveEnqueue<Pelnerix.Spin.ProxyProtocol.Disconnection>(OnDisconnection);
			WhenReceiveEnqueue<Pelnerix.Spin.ProxyProtocol.SessionCreationResult>(OnSessionCreationResult);
            WhenReceiveEnqueue<Pelnerix.Spin.Sessions.PelnerixAuthProtocol.AuthSuccess>(OnAuthSuccess);
        }
		#endregion

		/// <summary>
		/// Registered so AuthSuccess has a receiver, but it does nothing;
		/// SessionSuccessfullyCreated is raised from OnSessionCreationResult instead.
		/// </summary>
		private IEnumerator OnAuthSuccess(Pelnerix.Spin.Sessions.PelnerixAuthProtocol.AuthSuccess arg1)
		{
			yield break;
		}

		#region State

		public bool HasGuestMode()
		{
			return m_credentialProvider.HasGuestMode();
		}

		public bool HasGuestAccount()
		{
			return m_credentialProvider.HasGuestAccount();
		}

		public LoginUIState LoginUIState()
		{
			return m_credentialProvider.LoginUIState();
		}

		public AutoConnectLevel AutoConnectLevel()
		{
			return m_credentialProvider.AutoConnectLevel();
		}

		#endregion

		#region Public methods
        
		public void ConnectWithCredentials (UrlsConf.ServerData server)
		{
			// Any state other than Disconnected refuses a new attempt, so a repeated call only
			// logs a warning.
			if (m_connection.ConnectionState != Pelnerix.Spin.Connector.Network.ConnectionStatus.Disconnected)
			{
				UnityEngine.Debug.LogWarning("Already connected (" + GetType().Name + ")");
				return;
			}
			
			// The connection opens only inside the provider's callback, so the credentials are
			// stored before the connection begins the handshake.
			m_credentialProvider.RequestCredentials(credentials =>
			{
				m_currentCredentials = credentials;
				m_connection.Connect(server);
			});
		}
        
		/// <summary>
		/// Disconnect this instance.
		/// </summary>
		public void Disconnect()
		{
			 m_connection.Disconnect();
		}

		#endregion

		#region Private methods

		private IEnumerator OnNicknameRequest(Pelnerix.Spin.Sessions.PelnerixAuthProtocol.NicknameRequest message)
		{
			UnityEngine.Debug.Log("Nickname request from the server");
			NicknameRequest.SafeInvoke();
			yield break;
		}

		private IEnumerator OnNicknameResult(Pelnerix.Spin.Sessions.PelnerixAuthProtocol.NicknameResult message)
		{
			UnityEngine.Debug.Log("Nickname result : " + (message.Success ? "success" : "failed"));
			
			if (!message.Success)
				UnityEngine.Debug.Log(message.Text);

			NicknameResult.SafeInvoke(message.Success, message.SuggestsList, message.Key, message.Text);
			yield break;
		}

        /// <summary>
        /// Gère la réception du message de départ de la connexion
        /// </summary>
        private IEnumerator OnAuthStart(Pelnerix.Spin.AuthProtocol.Start message)
        {
            UnityEngine.Debug.Log("Starting authentication. Schemes available : " + string.Join(", ", message.SchemesList.ToArray()));
            // Scheme rule: keep the connection's scheme if the credentials accept it or list no
            // schemes, otherwise take the credentials' first scheme. For example, connection "x"
            // with credentials ["y","z"] gives "y", while credentials [] keeps "x".
            var scheme = m_connection.Scheme;
            var credentialsSchemes = m_currentCredentials.ValidSchemes();
            if (!credentialsSchemes.Contains(m_connection.Scheme) && credentialsSchemes.Count != 0)
            {
                scheme = credentialsSchemes[0];
            }
            // The server's list has the final say: an unsupported scheme ends the attempt with a
            // disconnect, and nothing is sent.
            if (!message.SchemesList.Contains(scheme))
            {
                UnityEngine.Debug.LogError("Cannot authenticate. '" + scheme + "' scheme not available.");
                Disconnect();
                yield break;
            }
            m_authScheme = scheme;

            // Both messages go to the authentication service; the server's EncryptionDetails reply
            // is handled by OnAuthEncryptionDetails.
            var authScheme = Pelnerix.Spin.AuthProtocol.SelectScheme.CreateBuilder().SetScheme(scheme).Build();
            m_connection.Send(authScheme,
                Pelnerix.Spin.Connector.CoreSpinServices.AuthenticationService, true);
            
            m_connection.Send(Pelnerix.Spin.Sessions.PelnerixAuthProtocol.EncryptionDetailsRequest.CreateBuilder().Build(),
                Pelnerix.Spin.Connector.CoreSpinServices.AuthenticationService, true);
        }
        
        private IEnumerator OnAuthEncryptionDetails(Pelnerix.Spin.Sessions.PelnerixAuthProtocol.EncryptionDetails msg)
        {
            // Combines the scheme stored by OnAuthStart with the server's encryption details to
            // build the authentication message for that scheme.
            var auth = m_currentCredentials.CreateMessage(m_authScheme, msg);

            m_connection.Send(auth,
                Pelnerix.Spin.Connector.CoreSpinServices.AuthenticationService, true);
            yield break;
        }

		private IEnumerator OnDisconnection(Pelnerix.Spin.ProxyProtocol.Disconnection message)
		{
			UnityEngine.Debug.Log("Disconnection notification received for reason " + message.Reason);
			// Listeners get the notification, with its reason, before the local Disconnect call
			// runs.
			NetworkDisconnection.SafeInvoke(message);
			Disconnect();
			yield break;
		}

		private IEnumerator OnSessionCreationResult(Pelnerix.Spin.ProxyProtocol.SessionCreationResult message)
		{
			UnityEngine.Debug.Log("Session created " + message.Success + " , reco:" +message.Reconnection);
			if (message.Success)
			{
				// Once a session exists, the connection stops restricting traffic to high-priority
				// messages, and AutoLogin is recorded in PlayerPreferences.
				m_connection.AllowOnlyHighPriorityMessage = false;
				SessionSuccessfullyCreated.SafeInvoke(message);
                PlayerPreferences.AutoLogin = true;
			}
			else
			{
				SessionCreationError.SafeInvoke(message);
			}
			yield break;
		}

		public void SetNickname(string nickname, string lang)
		{
			m_connection.Send(
				Pelnerix.Spin.Sessions.PelnerixAuthProtocol.NicknameResponse.CreateBuilder()
					.SetNickname(nickname).SetLang(lang)
					.Build()

				,Pelnerix.Spin.Connector.CoreSpinServices.AuthenticationService, true);
		}

		/// <summary>
		/// Disconnects first and then notifies listeners; an override should call base to keep both
		/// steps.
		/// </summary>
		protected virtual void OnConnectionError(Exception ex)
		{
			Disconnect();
			ConnectionError.SafeInvoke();
		}

		/// <summary>
		/// Base Dispose unregisters the message handlers; the error subscription made in the
		/// constructor is removed here.
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();
			m_connection.OnError -= OnConnectionError;
		}
		#endregion
	}
}
