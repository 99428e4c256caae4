using System;

using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
    /// <summary>
    /// Defines the TokenClient Interface.
    /// </summary>
    /// <remarks>
    /// Contains the interface to perform operations to do with player information, emails,
    /// auth tokens and similar operations for the currently authenticated user.
    /// </remarks>
    internal interface TokenClient
    {
        /// <summary>
        /// This is the synchronous form. The overload below reports its result through a callback
        /// instead.
        /// </summary>
        string GetEmail();

        /// <summary>
        /// The status code arrives with the email, so callers can tell whether it was obtained.
        /// </summary>
        void GetEmail(Action<CommonStatusCodes, string> callback);

        string GetAccessToken();

        /// <summary>
        /// The token is delivered through idTokenCallback rather than returned.
        /// </summary>
        void GetIdToken(string serverClientId, Action<string> idTokenCallback);

        void SetRationale(string rationale);
    }
}
