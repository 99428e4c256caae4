namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Specifies the time span for a leaderboard.
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// Daily results.
        /// </summary>
        Daily = 1,

        /// <summary>
        /// Weekly results.
        /// </summary>
        Weekly = 2,

        /// <summary>
        /// All results.
        /// </summary>
        AllTime = 3,
    }
}
