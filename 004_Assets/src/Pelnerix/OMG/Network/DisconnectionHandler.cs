/*
 * Reacts to a lost connection either by retrying the login in a loop or by showing a popup that
 * ends in a return to login or a quit. On Disconnected, the current state chooses the strategy if
 * it implements StateDisconnectionHandlable. Each Reconnect replaces the LoginFrame and reconnects
 * with stored credentials, while one shared popup shows the retry count. A connection error
 * schedules the next Reconnect through a coroutine after a delay. OnSessionCreationResult records
 * any authentication error for OnDisconnection and ends the attempt through ReleaseReconnection,
 * which stops the coroutine, closes the popup and disposes the frame.
 */
using Pelnerix.Framework.i18n;
using Assets.Code.Network.ConnectionMethod;
using static Assets.Code.Network.ConnectionMethod.CredentialProvider;
using static Pelnerix.Spin.AuthProtocol;
using static Pelnerix.Spin.ProxyProtocol;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using Main = Assets.Code.Game.Main;

namespace Pelnerix.OMG.Network
{
	public class DisconnectionHandler
	{
		/// <summary>
		/// Seconds ReconnectionCoroutine waits after a connection error before the next attempt.
		/// </summary>
		private const float RECONNECTION_RETRY_TIME = 3f;

		/// <summary>
		/// Frame of the current attempt; each Reconnect replaces it, and ReleaseReconnection
		/// disposes it and sets it to null.
		/// </summary>
		private LoginFrame m_loginFrame;
		/// <summary>
		/// One popup is reused across retries; OnReconnectionPopupClosed clears it so the next
		/// Reconnect builds a fresh one.
		/// </summary>
		private PopupInfoUI m_popupReconnecting;

		/// <summary>
		/// Handle of the pending retry, kept so a newer error or a release can stop it.
		/// </summary>
		private Coroutine m_currentRecoCoroutine;

		/// <summary>
		/// Set only by a failed session creation that carries an error, and cleared by any other
		/// result; OnDisconnection reads it for CONNECTION_CANCELLED.
		/// </summary>
		private AuthenticationError? _lastAuthenticationError;


		/// <summary>
		/// True while an attempt is in flight; Reconnect returns early while it is set.
		/// </summary>
		private bool m_reconnecting;
		/// <summary>
		/// Set when the user cancels from the popup, so the next status change is swallowed instead
		/// of triggering a retry.
		/// </summary>
		private bool m_cancelling;
		/// <summary>
		/// Attempts since the last reset, shown in the popup text and the logs.
		/// </summary>
		private int m_count;

		public DisconnectionHandler()
		{
		}

		/// <summary>
		/// The cancel check comes first, so after a user cancel no status, including Disconnected,
		/// starts a new attempt. Statuses other than Disconnected and Connected change nothing.
		/// </summary>
		public void ConnectionStatesChanged(Spin.Connector.Network.ConnectionStatus status)
		{
			if (m_cancelling)
			{
				Debug.LogFormat("[DisconnectionHandler] Reconnection cancelled after {0} tries.", m_count);
				m_cancelling = false;
				m_count = 0;
				return;
			}

			if (status == Spin.Connector.Network.ConnectionStatus.Disconnected)
			{
				Main.MainStateMachine instance = Main.MainStateMachine.Instance;
				StateDisconnectionHandlable disconnectableState = instance.CurrentState as StateDisconnectionHandlable;

				if(null != disconnectableState)
				{
					// Only ReturnToLogin skips retrying. Unknown strategies, and states that do
					// not implement the interface, reconnect just like SoftReconnection.
					switch(disconnectableState.GetReconnectionStrategy())
					{
						case DisconnectionStrategy.SoftReconnection:
							Reconnect();
							break;
						case DisconnectionStrategy.ReturnToLogin:
							instance.ReturnToLogin();
							break;
						default:
							Reconnect();
							break;
					}
				}
				else
				{
					Reconnect();
				}
			}
			else if (status == Spin.Connector.Network.ConnectionStatus.Connected)
			{
				// Connected only logs and resets the count. The popup and frame stay until
				// OnSessionCreationResult releases them.
				Debug.LogFormat("[DisconnectionHandler] Reconnected after {0} tries.", m_count);
				m_count = 0;
			}
		}

		public void OnSessionCreationResult(SessionCreationResult msg)
		{

			// A failure without an error clears the field, so a later CONNECTION_CANCELLED falls
			// to the generic message.
			if(!msg.Success && msg.HasError)
			{
				_lastAuthenticationError = msg.Error;
			}
			else
			{
				_lastAuthenticationError = null;
			}

			Main.MainStateMachine instance = Main.MainStateMachine.Instance;
			StateDisconnectionHandlable disconnectableState = instance.CurrentState as StateDisconnectionHandlable;

			if (disconnectableState != null)
			{
				// The state is called for every result, failures included.
				disconnectableState.OnSessionSuccessfullyCreated(msg);
			}

			// On a fresh successful login, player data is requested, and the popup and frame are
			// kept until AccountReady or PlayerAccountLoadingError fires; both handlers release. A
			// reconnection, a failure, or a missing frame releases at once.
			if (msg.Success && !msg.Reconnection && m_loginFrame != null )
			{
				m_loginFrame.AccountReady += OnPlayerAccountLoaded;
				m_loginFrame.PlayerAccountLoadingError += OnPlayerAccountLoadingError;

				m_loginFrame.PlayerInitialData();
			}
			else
			{
				ReleaseReconnection();
			}
		}

		void OnPlayerAccountLoaded()
		{
			ReleaseReconnection();
		}

		void OnPlayerAccountLoadingError()
		{
			ReleaseReconnection();
		}

		/// <summary>
		/// Maps the server's reason to a message and an exit path. Blacklisting, suspicious
		/// activity, outdated versions and unknown reasons force a quit.
		/// </summary>
		public void OnDisconnection(Disconnection msg)
		{
			switch (msg.Reason)
			{
				case Pelnerix.Spin.ProxyProtocol.DisconnectionReason.CONNECTION_CANCELLED:
					if (_lastAuthenticationError.HasValue)	
					{
						switch (_lastAuthenticationError.Value)
						{
							case AuthenticationError.CREDENTIALS_MISMATCH:
								CreateDisconnectedPopup(GameSingleton.GetText(i18nBootKey.CREDENTIALS_MISMATCH), GlobalFrame.ErrorStrategy.ReturnToLoginAndChangeAccount);
								break;
							case AuthenticationError.SESSION_EXPIRED:
								CreateDisconnectedPopup(GameSingleton.GetText(i18nBootKey.CREDENTIALS_MISMATCH), GlobalFrame.ErrorStrategy.ReturnToLoginAndChangeAccount);
								break;
							case AuthenticationError.ACCOUNT_ALREADY_CONNECTED:
								CreateDisconnectedPopup(GameSingleton.GetText(i18nBootKey.DOUBLE_CONNECTION_MESSAGE), GlobalFrame.ErrorStrategy.ReturnToLoginAndChangeAccount);
								break;
							case AuthenticationError.ACCOUNT_NOT_SUBSCRIBED:
								CreateDisconnectedPopup(GameSingleton.GetText(i18nBootKey.ACCOUNT_NOT_SUBSCRIBED), GlobalFrame.ErrorStrategy.ReturnToLoginAndChangeAccount);
								break;
							case AuthenticationError.ADMIN_REQUIRED:
								CreateDisconnectedPopup(GameSingleton.GetText(i18nBootKey.ACCOUNT_NOT_ADMIN), GlobalFrame.ErrorStrategy.ReturnToLoginAndChangeAccount);
								break;
							case AuthenticationError.ACCOUNT_SUSPENDED:
								CreateDisconnectedPopup(GameSingleton.GetText(i18nBootKey.ACCOUNT_BANNED), GlobalFrame.ErrorStrategy.ReturnToLoginAndChangeAccount);
								break;
							case AuthenticationError.ACCOUNT_LOCKED:
								CreateDisconnectedPopup(GameSingleton.GetText(i18nBootKey.ACCOUNT_LOCKED), GlobalFrame.ErrorStrategy.ReturnToLoginAndChangeAccount);
								break;
							case AuthenticationError.ACCOUNT_PROHIBITED:
								CreateDisconnectedPopup(GameSingleton.GetText(i18nBootKey.ACCOUNT_REFUSED), GlobalFrame.ErrorStrategy.ReturnToLoginAndChangeAccount);
								break;
							case AuthenticationError.ACCOUNT_BLACKLISTED:
								CreateDisconnectedPopup(GameSingleton.GetText(i18nBootKey.ACCOUNT_BLACKLISTED), GlobalFrame.ErrorStrategy.QuitApplication);
								break;
							case AuthenticationError.BETATESTER_REQUIRED:
								CreateDisconnectedPopup(GameSingleton.GetText(i18nBootKey.ACCOUNT_NOT_BETATESTER), GlobalFrame.ErrorStrategy.ReturnToLoginAndChangeAccount);
								break;
							case AuthenticationError.OPT_VALIDATION_REQUIRED:
								CreateDisconnectedPopup(GameSingleton.GetText(i18nBootKey.ACCOUNT_OPT_REQUIRED), GlobalFrame.ErrorStrategy.ReturnToLoginAndChangeAccount);
								break;
							case AuthenticationError.ORIGIN_USER_VALIDATION_REQUIRED:
							case AuthenticationError.UNEXPECTED_ERROR:
							default:
								CreateDisconnectedPopup(GameSingleton.GetText(i18nBootKey.SERVER_DISCONNECT), GlobalFrame.ErrorStrategy.ReturnToLogin);
								break;
						}
					}
					else
					{
						// With no recorded authentication error, the generic message is still
						// paired with changing account.
						CreateDisconnectedPopup(GameSingleton.GetText(i18nBootKey.SERVER_DISCONNECT), GlobalFrame.ErrorStrategy.ReturnToLoginAndChangeAccount);
					}
					break;
				case Pelnerix.Spin.ProxyProtocol.DisconnectionReason.SERVER_SHUTDOWN:
					CreateDisconnectedPopup(GameSingleton.GetText(i18nBootKey.SERVER_DISCONNECT), GlobalFrame.ErrorStrategy.ReturnToLogin);
					break;
				case Pelnerix.Spin.ProxyProtocol.DisconnectionReason.INACTIVITY_DISCONNECTION:
					CreateDisconnectedPopup(GameSingleton.GetText(i18nBootKey.INACTIVITY_DISCONNECTION), GlobalFrame.ErrorStrategy.ReturnToLogin);
					break;
				case Pelnerix.Spin.ProxyProtocol.DisconnectionReason.SUSPICIOUS_ACTIVITY_DISCONNECTION:
					CreateDisconnectedPopup(GameSingleton.GetText(i18nBootKey.SAME_USER_RECONNECTED_DISCONNECTION), GlobalFrame.ErrorStrategy.QuitApplication);
					break;
				case Pelnerix.Spin.ProxyProtocol.DisconnectionReason.SERVER_SWITCH:
					// Clears the guard first, so a server switch starts a new attempt even while
					// one is in flight.
					m_reconnecting = false;
					Reconnect();
					break;
				case Pelnerix.Spin.ProxyProtocol.DisconnectionReason.APP_VERSION_TOO_OLD:
					CreateDisconnectedPopup(GameSingleton.GetText(i18nBootKey.UNSUPPORTED_APP_VERSION_DISCONNECTION), GlobalFrame.ErrorStrategy.QuitApplication);
					break;
				case Pelnerix.Spin.ProxyProtocol.DisconnectionReason.BACK_VERSION_TOO_OLD:
					CreateDisconnectedPopup(GameSingleton.GetText(i18nBootKey.UNSUPPORTED_SPIN_VERSION_DISCONNECTION), GlobalFrame.ErrorStrategy.QuitApplication);
					break;
				case Pelnerix.Spin.ProxyProtocol.DisconnectionReason.UNKNOWN:
				default:
					CreateDisconnectedPopup(GameSingleton.GetText(i18nBootKey.SERVER_DISCONNECT), GlobalFrame.ErrorStrategy.QuitApplication);
					break;
			}
		}

		/// <summary>
		/// The count is incremented before the popup is updated, so the first attempt shows 1.
		/// Error popups on the login state are hidden while retrying.
		/// </summary>
		private void Reconnect()
		{
			if (m_reconnecting)
			{
				return;
			}

			++m_count;
			m_reconnecting = true;

			Debug.LogFormat("[DisconnectionHandler] Tring to reconnect. Retry {0}.", m_count);
			CreateReconnectionPopup();

			LoginStateShowPopupError(false);

			if (m_loginFrame != null)
			{
				// The old frame's error handler is removed before disposal, so a stale frame
				// cannot schedule a retry.
				m_loginFrame.ConnectionError -= OnConnectionError;
				m_loginFrame.Dispose();
			}

			m_loginFrame = new LoginFrame(global::OmgMain.Connection, false);

			m_loginFrame.ConnectionError += OnConnectionError;

			m_loginFrame.ConnectWithCredentials(GameSingleton.CurrentServerInfo.Urls.Server);
		}

		/// <summary>
		/// The alert is shown, then reconfigured. If isOk is set, its single button runs the
		/// action. Otherwise, yes runs the action and no quits.
		/// </summary>
		private void CreateDisconnectedPopup(string cause, GlobalFrame.ErrorStrategy errorStrategy)
		{
			string title = GameSingleton.GetText(i18nBootKey.CONNECTION_ERROR);
			string okAction = GameSingleton.GetText(i18nBootKey.OK);

			PopupInfoUI popup = PopupInfoUI.DisplayAlert(title, cause, okAction);
			UnityAction action;
			bool isOk = false;

			switch (errorStrategy)
			{
				case GlobalFrame.ErrorStrategy.ReturnToLogin:
					action = delegate
					{
						popup.Close();
						PlayerPreferences.AutoLogin = false;
						Main.MainStateMachine.Instance.ReturnToLogin();
					};
					break;
				case GlobalFrame.ErrorStrategy.ReturnToLoginAndChangeAccount:
					// When auto-connect is mandatory, this path clears the credentials and quits
					// instead of returning to login.
					if (GameCredentialProvider.AutoConnectLevel() == AutoConnectLevel.MANDATORY)
					{
						action = delegate
						{
							popup.Close();
							GameCredentialProvider.CleanCredentials();
							GameSingleton.QuitApplication();
						};

						isOk = true;
					}
					else
					{
						action = delegate
						{
							popup.Close();
							GameCredentialProvider.CleanCredentials();
							Main.MainStateMachine.Instance.ReturnToLogin();
						};
					}
					break;
				case GlobalFrame.ErrorStrategy.QuitApplication:
				default:
					action = delegate
					{
						popup.Close();
						GameSingleton.QuitApplication();
					};
					isOk = true;
					break;
			}

			title = GameSingleton.GetText(i18nBootKey.CONNECTION_ERROR);
			string message = GameSingleton.GetText(i18nBootKey.GAME_QUIT);

			if (isOk)
			{
				popup.setInfoOk(title, cause, string.Empty, message);
				popup.setOnOkAction(action);
			}
			else
			{
				popup.setInfoYesNo(title, cause, string.Empty, okAction, message);
				popup.setOnYesAction(action);
				popup.setOnNoAction(GameSingleton.QuitApplication);
			}
		}

		/// <summary>
		/// The popup is created only on the first call; later calls only refresh the text with the
		/// current count.
		/// </summary>
		private void CreateReconnectionPopup()
		{
			PopupInfoUI popup;
			if(null == m_popupReconnecting)
			{
				string title = GameSingleton.GetText(i18nBootKey.CONNECTION_ERROR);
				string cause = string.Format("{0} ({1})", GameSingleton.GetText(i18nBootKey.RETRING_TO_CONNECT), m_count);

				if(GameCredentialProvider.AutoConnectLevel() == AutoConnectLevel.MANDATORY)
				{
					string validateText = GameSingleton.GetText(i18nBootKey.GAME_QUIT);
					popup = PopupInfoUI.DisplayAlert(title, cause, validateText);
					popup.setOnOkAction(delegate()
					{
						GameCredentialProvider.CleanCredentials();
						GameSingleton.QuitApplication();
					});
				}
				else
				{
					string validateText = GameSingleton.GetText(i18nBootKey.GAME_DISCONNECT);
					popup = PopupInfoUI.DisplayAlert(title, cause, validateText);
					popup.setOnOkAction(delegate()
					{
						// Set before StopReconnection, so the next status change reaching
						// ConnectionStatesChanged is ignored rather than retried.
						m_cancelling = true;
						StopReconnection();
						popup.Close();
					});
				}

				// Closing the popup by any route drops the reference, so a later Reconnect builds
				// a new one.
				popup.OnClose += OnReconnectionPopupClosed;
				m_popupReconnecting = popup;
			}
			else
			{
				popup = m_popupReconnecting;
			}

			string message = string.Format("{0} ({1})", GameSingleton.GetText(i18nBootKey.RETRING_TO_CONNECT), m_count);

			m_popupReconnecting.SetDescriptionText(message);
		}

		private void OnReconnectionPopupClosed()
		{
			if (null != m_popupReconnecting)
			{
				m_popupReconnecting.OnClose -= OnReconnectionPopupClosed;
				m_popupReconnecting = null;
			}
		}

		/// <summary>
		/// Does nothing when no attempt exists. Otherwise it disconnects, releases, re-enables
		/// login error popups, turns AutoLogin off and returns to login, in that order.
		/// </summary>
		private void StopReconnection()
		{
			if (m_loginFrame == null)
			{
				return;
			}

			m_loginFrame.Disconnect();

			ReleaseReconnection();

			LoginStateShowPopupError(true);

			PlayerPreferences.AutoLogin = false;

			Main.MainStateMachine.Instance.ReturnToLogin();
		}



		private void OnConnectionError()
		{
			// Any pending retry is stopped first, so at most one coroutine waits at a time.
			StopReconnectionCoroutine();

			m_cancelling = false;
			m_currentRecoCoroutine = GameSingleton.Instance.StartCoroutine(ReconnectionCoroutine());
		}

		/// <summary>
		/// m_reconnecting stays true through the wait, so a Disconnected status arriving meanwhile
		/// does not start a parallel attempt.
		/// </summary>
		private IEnumerator ReconnectionCoroutine()
		{
			yield return new WaitForSeconds(RECONNECTION_RETRY_TIME);
			m_reconnecting = false;
			// Cleared before Reconnect, whose failure may start the next retry synchronously and
			// keep its handle here.
			m_currentRecoCoroutine = null;
			Reconnect();
		}

		private void StopReconnectionCoroutine()
		{
			if (m_currentRecoCoroutine != null)
			{
				// The coroutine is stopped only while the singleton still exists; the handle is
				// cleared either way.
				if (true == GameSingleton.HasInstance)
				{
					GameSingleton.Instance.StopCoroutine(m_currentRecoCoroutine);
				}
				m_currentRecoCoroutine = null;
			}
		}

		private void ReleaseReconnection()
		{
			StopReconnectionCoroutine();

			if (m_popupReconnecting != null)
			{
				m_popupReconnecting.Close();
				m_popupReconnecting = null;
			}

			if (m_loginFrame != null)
			{
				// All three handlers are removed before disposal, so a disposed frame cannot call
				// back into this handler.
				m_loginFrame.AccountReady -= OnPlayerAccountLoaded;
				m_loginFrame.PlayerAccountLoadingError -= OnPlayerAccountLoadingError;
				m_loginFrame.ConnectionError -= OnConnectionError;
				m_loginFrame.Dispose();

				m_loginFrame = null;
			}
			// Cleared last, so the next disconnection can start a new attempt.
			m_reconnecting = false;
		}

		private void LoginStateShowPopupError(bool show)
		{
			// Looks for a LoginState among the state machine's children; if there is none, the
			// call does nothing.
			Main.LoginState loginState = Main.MainStateMachine.Instance.GetComponentInChildren<Main.LoginState>();
			if (loginState != null)
			{
				loginState.ShowErrorPopup = show;
			}
		}

		/// <summary>
		/// Same teardown as ReleaseReconnection: stops the retry, closes the popup and disposes the
		/// login frame.
		/// </summary>
		public void Dispose()
		{
			ReleaseReconnection();
		}
	}
}
