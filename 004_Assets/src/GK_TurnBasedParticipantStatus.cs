/// <summary>
/// Participant states from Unknown at 0 through Done at 5.
/// </summary>
public enum GK_TurnBasedParticipantStatus
{
	Unknown,
	Invited,
	Declined,
	Matching,
	Active,
	Done
}
