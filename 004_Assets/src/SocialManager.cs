/// <summary>
/// Platform social services and push notifications. The client here runs with neither, so Init
/// has nothing to start and no push notification ever names a destination.
/// </summary>
public static class SocialManager
{
    private static string s_pushDestination;

    public static void Init()
    {
        s_pushDestination = null;
    }

    /// <summary>
    /// The screen named by the push notification the game was opened from ("shop"), once; null
    /// when there is none.
    /// </summary>
    public static string GetPushDestination()
    {
        string destination = s_pushDestination;
        s_pushDestination = null;
        return destination;
    }
}
