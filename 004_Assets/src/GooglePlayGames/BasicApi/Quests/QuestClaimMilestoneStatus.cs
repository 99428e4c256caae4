namespace GooglePlayGames.BasicApi.Quests {
    /// <summary>
    /// Status of an attempt to claim (receive credit for
    /// completing) a milestone.
    /// </summary>
    public enum QuestClaimMilestoneStatus {
        /// <summary>
        /// Operation completed successfully.
        /// </summary>
        Success = 0,
        /// <summary>
        /// Operation failed due to invalid input.
        /// </summary>
        BadInput,
        /// <summary>
        /// Error when attempting operation.
        /// </summary>
        InternalError,
        /// <summary>
        /// The operation failed because you are not
        /// authorized to participate in this game.
        /// </summary>
        NotAuthorized,
        /// <summary>
        /// The operation failed because it timed out.
        /// </summary>
        Timeout,
        /// <summary>
        /// The operation failed because the milestone has
        /// already been claimed.
        /// </summary>
        MilestoneAlreadyClaimed,
        /// <summary>
        /// The operation failed because the milestone was
        /// incomplete or otherwise not ready to claim.
        /// </summary>
        MilestoneClaimFailed
    }
}
