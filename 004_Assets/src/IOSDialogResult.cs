/// <summary>
/// Dialog answers; YES is 0, so an unset result reads YES.
/// </summary>
public enum IOSDialogResult
{
	YES,
	NO,
	RATED,
	REMIND,
	DECLINED
}
