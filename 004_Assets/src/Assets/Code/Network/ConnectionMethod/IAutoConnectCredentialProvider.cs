/*
 * Source of login credentials, delivered through a callback. It also tells the login flow the
 * auto-connect level, whether disconnecting and guest play are allowed, and which login UI to
 * show.
 */
using System;
using Pelnerix.OMG.Network;
using Pelnerix.Spin.Sessions;

namespace Assets.Code.Network.ConnectionMethod
{
    public interface ICredentialProvider
    {
        /// <summary>
        /// The credentials arrive through onCredentials rather than as a return value, so the
        /// caller continues the login inside that callback.
        /// </summary>
        void RequestCredentials(Action<ICredentials> onCredentials);

        AutoConnectLevel AutoConnectLevel();

        bool CanDisconnect();

        bool CanDisplayDisconnectButton();

        bool HasGuestMode();

        LoginUIState LoginUIState();

        bool HasGuestAccount();

        void CleanCredentials();
    }

    public enum AutoConnectLevel
    {
        NO_AUTO_CONNECT,
        IF_AVAILABLE,
        MANDATORY
    }

    public enum LoginUIState
    {
        GUEST,
        LOGIN_PASSWORD
    }
}
