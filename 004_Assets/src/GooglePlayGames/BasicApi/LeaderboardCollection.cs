namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Specifies a leaderboard collection.
    /// </summary>
    public enum LeaderboardCollection
    {
        /// <summary>
        /// The values start at 1, so default(LeaderboardCollection) is 0 and matches no member.
        /// </summary>
        Public = 1,
        Social = 2,
    }
}
