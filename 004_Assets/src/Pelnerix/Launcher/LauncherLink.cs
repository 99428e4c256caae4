using System;
using Pelnerix.Launcher.Messages;

namespace Pelnerix.Launcher
{
    /// <summary>
    /// Link between the game and the launcher that started it: whether it is open, the launcher's
    /// language, and API tokens for logging in without a password.
    /// </summary>
    public interface LauncherLink
    {
        bool Opening { get; }

        bool Opened { get; }

        /// <summary>
        /// Null when the launcher names no language.
        /// </summary>
        string LauncherLanguage { get; }

        /// <summary>
        /// Asks for a token; the answer comes later through one of the two callbacks. False when
        /// no request could be made.
        /// </summary>
        bool RequestApiToken(int serviceId, Action<ApiToken> tokenCallback, Action<Exception> errorCallback);
    }
}
