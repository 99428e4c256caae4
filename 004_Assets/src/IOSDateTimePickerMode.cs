/// <summary>
/// Modes start at 1, so the default value 0 matches no named member.
/// </summary>
public enum IOSDateTimePickerMode
{
	Time = 1,
	Date = 2,
	DateAndTime = 3,
	CountdownTimer = 4
}
