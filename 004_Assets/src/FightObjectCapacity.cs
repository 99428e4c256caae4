/// <summary>
/// Capacity kinds numbered 0 to 7, reused as the ids inside FightObjectCapacityEffect.
/// </summary>
public enum FightObjectCapacity
{
	Other,
	BodyGuard,
	Counter,
	Death,
	Finish,
	Resistance,
	Wounded,
	Vulnerability
}
