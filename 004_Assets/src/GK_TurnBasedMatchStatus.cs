/// <summary>
/// Match states; Unknown is 0, so it is the default value.
/// </summary>
public enum GK_TurnBasedMatchStatus
{
	Unknown,
	Open,
	Ended,
	Matching,
}
