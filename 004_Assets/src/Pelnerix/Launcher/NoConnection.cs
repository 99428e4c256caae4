using System;
using Pelnerix.Launcher.Messages;

namespace Pelnerix.Launcher
{
    /// <summary>
    /// The launcher link when the game was not started by a launcher: never open, no language, and
    /// every token request fails at once.
    /// </summary>
    public sealed class NoConnection : LauncherLink
    {
        public static readonly NoConnection Instance = new NoConnection();

        private NoConnection()
        {
        }

        public bool Opening
        {
            get { return false; }
        }

        public bool Opened
        {
            get { return false; }
        }

        public string LauncherLanguage
        {
            get { return null; }
        }

        public bool RequestApiToken(int serviceId, Action<ApiToken> tokenCallback, Action<Exception> errorCallback)
        {
            if (errorCallback != null)
                errorCallback(new InvalidOperationException("No launcher connection"));
            return false;
        }
    }
}
