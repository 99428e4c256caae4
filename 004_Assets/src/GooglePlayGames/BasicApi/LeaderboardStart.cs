namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Specifies the initial view for a leaderboard.
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// Load leaderboard scores centered on top scores.
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// Load leaderboard scores centered on the current player.
        /// </summary>
        PlayerCentered = 2,
    }
}
