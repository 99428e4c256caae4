namespace GooglePlayGames.BasicApi.Quests {
    /// <summary>
    /// State of a Milestone
    /// </summary>
    public enum MilestoneState {
        /// <summary>
        /// The milestone has not been started.
        /// </summary>
        NotStarted = 1,
        /// <summary>
        /// The milestone has been seen but not completed.
        /// </summary>
        NotCompleted = 2,
        /// <summary>
        /// The milestone has been completed but not claimed.
        /// </summary>
        CompletedNotClaimed,
        /// <summary>
        /// The milestone has been claimed.
        /// </summary>
        Claimed
    }
}
