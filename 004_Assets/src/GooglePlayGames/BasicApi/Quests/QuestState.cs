namespace GooglePlayGames.BasicApi.Quests {
    /// <summary>
    /// Describes the possible states of a quest.
    /// </summary>
    public enum QuestState {
        /// <summary>
        /// The quest is upcoming. It's visible in the
        /// client, but not accepted yet.
        /// </summary>
        Upcoming = 1,
        /// <summary>
        /// The quest is available for the player to accept
        /// </summary>
        Open = 2,
        /// <summary>
        /// The player has accepted the quest, but has not
        /// reached any milestones
        /// </summary>
        Accepted = 3,
        /// <summary>
        /// The quest is completed (or ongoing) and the
        /// player has reached a milestone
        /// </summary>
        Completed = 4,
        /// <summary>
        /// The quest is no longer available
        /// </summary>
        Expired = 5,
        /// <summary>
        /// The quest has been publicly listed, and the
        /// player has failed to make progress within the
        /// specified timeframe.
        /// </summary>
        Failed = 6,
    }
}
