/// <summary>
/// Time ranges TODAY, WEEK and ALL_TIME, numbered 0 to 2.
/// </summary>
public enum GK_TimeSpan
{
	TODAY,
	WEEK,
	ALL_TIME
}
