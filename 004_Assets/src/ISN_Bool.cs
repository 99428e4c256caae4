/// <summary>
/// Yes is 0 and No is 1, so the default value reads Yes.
/// </summary>
public enum ISN_Bool
{
	Yes,
	No
}
