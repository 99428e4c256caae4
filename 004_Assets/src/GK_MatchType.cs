/// <summary>
/// Two match kinds: TurnBased is 0 and RealTime is 1.
/// </summary>
public enum GK_MatchType
{
	TurnBased,
	RealTime,
}
