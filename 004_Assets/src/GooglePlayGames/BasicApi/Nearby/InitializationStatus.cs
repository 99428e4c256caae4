namespace GooglePlayGames.BasicApi.Nearby {
    // <summary> Status of {@link Connections#initialize}.
    // </summary>
    public enum InitializationStatus {
        /// <summary>
        /// Success is 0, so a default value reads as success.
        /// </summary>
        Success = 0,
        VersionUpdateRequired = 1,
        InternalError = 2,
    }
}
