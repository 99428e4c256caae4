using System;
using Pelnerix.OMG.Network;

namespace Assets.Code.Network.ConnectionMethod
{
    /// <summary>
    /// The credential providers of the game and chat connections. Both log in the same way: with
    /// a launcher API token when a launcher started the game, else with the saved login and
    /// password (the guest account's when UseGuest is set).
    /// </summary>
    public static class CredentialProvider
    {
        private static ICredentialProvider s_gameCredentialProvider = new GameProvider();
        private static readonly ICredentialProvider s_chatCredentialProvider = new ChatProvider();

        /// <summary>
        /// Raised when the game provider is replaced, after the saved credentials changed.
        /// </summary>
        public static event Action onProviderReset;

        public static ICredentialProvider GameCredentialProvider
        {
            get { return s_gameCredentialProvider; }
        }

        public static ICredentialProvider ChatCredentialProvider
        {
            get { return s_chatCredentialProvider; }
        }

        public static void ResetGameCredentialProvider()
        {
            s_gameCredentialProvider = new GameProvider();
            var handler = onProviderReset;
            if (handler != null)
                handler();
        }

        private static bool LauncherOpened
        {
            get { return GameSingleton.HasInstance && GameSingleton.Instance.LauncherConnection.Opened; }
        }

        private static void RequestCredentials(Action<ICredentials> onCredentials)
        {
            if (LauncherOpened)
                GameSingleton.Instance.RequestApiToken(token => onCredentials(new TokenCredentials(token)));
            else
                onCredentials(new UserPasswordCredentials());
        }

        private class GameProvider : ICredentialProvider
        {
            public void RequestCredentials(Action<ICredentials> onCredentials)
            {
                CredentialProvider.RequestCredentials(onCredentials);
            }

            /// <summary>
            /// Mandatory under a launcher; else only after a successful login whose credentials
            /// are still saved.
            /// </summary>
            public AutoConnectLevel AutoConnectLevel()
            {
                if (LauncherOpened)
                    return ConnectionMethod.AutoConnectLevel.MANDATORY;
                if (!PlayerPreferences.AutoLogin)
                    return ConnectionMethod.AutoConnectLevel.NO_AUTO_CONNECT;
                var saved = PlayerPreferences.UseGuest
                    ? !string.IsNullOrEmpty(PlayerPreferences.GuestLogin)
                    : PlayerPreferences.RememberPassword && !string.IsNullOrEmpty(PlayerPreferences.LastLogin);
                return saved ? ConnectionMethod.AutoConnectLevel.IF_AVAILABLE : ConnectionMethod.AutoConnectLevel.NO_AUTO_CONNECT;
            }

            /// <summary>
            /// The account belongs to the launcher, which alone can change it.
            /// </summary>
            public bool CanDisconnect()
            {
                return !LauncherOpened;
            }

            public bool CanDisplayDisconnectButton()
            {
                return !LauncherOpened;
            }

            public bool HasGuestMode()
            {
                return !LauncherOpened;
            }

            public LoginUIState LoginUIState()
            {
                return PlayerPreferences.UseGuest ? ConnectionMethod.LoginUIState.GUEST : ConnectionMethod.LoginUIState.LOGIN_PASSWORD;
            }

            public bool HasGuestAccount()
            {
                return !string.IsNullOrEmpty(PlayerPreferences.GuestLogin);
            }

            /// <summary>
            /// Forgets the password of the account in use, so the next start asks for it.
            /// </summary>
            public void CleanCredentials()
            {
                PlayerPreferences.AutoLogin = false;
                if (!PlayerPreferences.UseGuest)
                    PlayerPreferences.LastPassword = string.Empty;
                PlayerPreferences.Save();
            }
        }

        /// <summary>
        /// The chat logs in with the game's credentials, on its own once the game is logged in.
        /// </summary>
        private class ChatProvider : ICredentialProvider
        {
            public void RequestCredentials(Action<ICredentials> onCredentials)
            {
                CredentialProvider.RequestCredentials(onCredentials);
            }

            public AutoConnectLevel AutoConnectLevel()
            {
                return ConnectionMethod.AutoConnectLevel.MANDATORY;
            }

            public bool CanDisconnect()
            {
                return false;
            }

            public bool CanDisplayDisconnectButton()
            {
                return false;
            }

            public bool HasGuestMode()
            {
                return false;
            }

            public LoginUIState LoginUIState()
            {
                return s_gameCredentialProvider.LoginUIState();
            }

            public bool HasGuestAccount()
            {
                return s_gameCredentialProvider.HasGuestAccount();
            }

            public void CleanCredentials()
            {
            }
        }
    }
}
