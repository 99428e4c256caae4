/*
 * An authenticated message frame that uses the game credential provider and relays the
 * player-account outcome to its own events. The static OmgMain.OnPlayerProfileLoaded raises
 * AccountReady. A received PlayerAccountLoadingErrorEvent is logged, and PlayerAccountLoadingError
 * is raised two seconds later. Connection errors can show an alert before the base handling runs.
 * PlayerInitialData asks the player service for the initial profile data.
 */
using Pelnerix.Launcher.Messages;
using System;
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Pelnerix.OMG.Network;
using static Pelnerix.OMG.Player.PlayerPublicProtocol;
using static Pelnerix.Spin.Sessions.PelnerixAuthProtocol;
using Spin = Pelnerix.Spin;
using UnityEngine;

namespace Pelnerix.OMG.Network
{
    /**
     * Represents the initialization message frame made of three parts:
     * - The connection.
     * - The authentication.
     * - The client configuration.
     */
    public class LoginFrame : MessageFrameWithAuthentication
    {
        //
        // Properties
        //

        public bool ShowErrorPopup
        {
            set; get;
        }

        public event Action AccountReady;
        public event Action PlayerAccountLoadingError;

        //
        // Constructor
        //

        public LoginFrame(IOmgConnection connection, bool displayconnectionErrorPopup = true)
            : base(connection, Assets.Code.Network.ConnectionMethod.CredentialProvider.GameCredentialProvider)
        {
            ShowErrorPopup = displayconnectionErrorPopup;
            // This hooks a static event, so the frame stays referenced until Dispose removes the
            // handler.
            OmgMain.OnPlayerProfileLoaded += OnPlayerAccountLoadedEvent;
            WhenReceiveEnqueue<PlayerAccountLoadingErrorEvent>(OnPlayerAccountLoadingErrorEvent);
        }

        //
        // Override OnConnectionError to display a popup
        //

        protected override void OnConnectionError(Exception ex)
        {
            if (ShowErrorPopup)
            {
                var popupPopup = PopupInfoUI.DisplayAlert(
                    GameSingleton.GetText(i18nBootKey.CONNECTION_ERROR),
                    GameSingleton.GetText(i18nBootKey.FAILED_TO_CONNECT),
                    GameSingleton.GetText(i18nBootKey.OK)
                );
                // The OK button only closes the alert, and the error handling continues below
                // either way.
                popupPopup.setOnOkAction(popupPopup.Close);
            }
            // The base handling runs whether or not the popup was shown.
            base.OnConnectionError(ex);
        }

        public override void Dispose()
        {
            base.Dispose();
            // Subscribers are cleared and the static handler removed after the base disposal, so
            // no account event reaches old listeners afterwards.
            AccountReady = null;
            PlayerAccountLoadingError = null;
            OmgMain.OnPlayerProfileLoaded -= OnPlayerAccountLoadedEvent;
        }

        private void OnPlayerAccountLoadedEvent()
        {
            Debug.Log("OnPlayerAccountloadedEvent ; has action=" + (AccountReady != null));
            AccountReady.SafeInvoke();
        }

        private IEnumerator OnPlayerAccountLoadingErrorEvent(PlayerAccountLoadingErrorEvent msg)
        {
            Debug.LogError("PlayerAccountLoadingErrorEvent=" + AppErrors.GetMessage(msg.Error.ToGuid()));
            // The event field is read after the wait, so it reflects the subscribers at that
            // moment, including a clearing done by Dispose during the delay.
            yield return new WaitForSeconds(2);
            PlayerAccountLoadingError.SafeInvoke();
        }

        //
        // Request ui profile data
        //

        public void PlayerInitialData()
        {
            m_connection.Send(GetPlayerInitialDataCmd.DefaultInstance, OmgServerConnection.PLAYER_SERVICE_ID);
        }
    }
}
