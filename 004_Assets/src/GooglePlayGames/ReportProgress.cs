/*
 * Delegate that reports a progress value as a double for an id and answers through a bool
 * callback.
 */
using System;

namespace GooglePlayGames
{
    internal delegate void ReportProgress(
        string id,
        double progress,
        Action<bool> callback);
}
