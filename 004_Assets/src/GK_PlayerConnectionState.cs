/// <summary>
/// Connection states; Unknown is 0, so an unset value reads Unknown.
/// </summary>
public enum GK_PlayerConnectionState
{
	Unknown,
	Connected,
	Disconnected,
}
