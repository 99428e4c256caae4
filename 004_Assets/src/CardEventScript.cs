/// <summary>
/// Two opponent card events; OpponentCardPlayed is 0 and so is the default.
/// </summary>
public enum CardEventScript
{
	OpponentCardPlayed,
	OpponentAOEActivated
}
