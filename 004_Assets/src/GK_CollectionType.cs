/// <summary>
/// Two collection scopes: FRIENDS is 0 and GLOBAL is 1.
/// </summary>
public enum GK_CollectionType
{
	FRIENDS,
	GLOBAL,
}
