namespace GooglePlayGames.BasicApi.Events {
  /// <summary>
  /// Visibility of an event
  /// </summary>
  public enum EventVisibility {
    /// <summary>
    /// The event is not visible in the UI.
    /// </summary>
    Hidden = 1,
    /// <summary>
    /// The event is visible in the UI.
    /// </summary>
    Revealed,
  }
}
