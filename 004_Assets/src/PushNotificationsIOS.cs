/// <summary>
/// Subclasses Pushwoosh with no members of its own, inheriting all its behavior.
/// </summary>
public class PushNotificationsIOS : Pushwoosh {}
