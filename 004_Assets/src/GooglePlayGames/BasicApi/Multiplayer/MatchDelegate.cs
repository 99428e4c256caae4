namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// Delegate for a found match.  The <paramref name="shouldAutoLaunch"/> argument indicates whether this
    /// match should be launched automatically without the user seeing a multiplayer
    /// inbox UI.
    /// </summary>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
