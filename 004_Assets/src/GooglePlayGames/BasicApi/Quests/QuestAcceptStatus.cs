namespace GooglePlayGames.BasicApi.Quests {
    /// <summary>
    /// Status of a Quest accept operation.
    /// </summary>
    public enum QuestAcceptStatus {
        /// <summary>
        /// The operation was a success.
        /// </summary>
        Success = 0,
        /// <summary>
        /// The operation was a failure due to invalid
        /// input.
        /// </summary>
        BadInput,
        /// <summary>
        /// The operation failed due to an internal error.
        /// </summary>
        InternalError,
        /// <summary>
        /// The operation failed because you are not
        /// authorized to play this game
        /// </summary>
        NotAuthorized,
        /// <summary>
        /// The operation failed because it timed out
        /// </summary>
        Timeout,
        /// <summary>
        /// The operation failed because the quest is no
        /// longer available
        /// </summary>
        QuestNoLongerAvailable,
        /// <summary>
        /// The operation failed because the quest has
        /// not started yet
        /// </summary>
        QuestNotStarted
    }
}
