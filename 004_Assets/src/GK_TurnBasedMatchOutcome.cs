/// <summary>
/// Match outcomes from None at 0 through Fourth at 9.
/// </summary>
public enum GK_TurnBasedMatchOutcome
{
	None,
	Quit,
	Won,
	Lost,
	Tied,
	TimeExpired,
	First,
	Second,
	Third,
	Fourth
}
