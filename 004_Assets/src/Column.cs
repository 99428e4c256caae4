/// <summary>
/// Board columns counted from a side's own Dofus column (BoardHelper.GetColumn's deltaFromDofus):
/// One is the Dofus column itself.
/// </summary>
public static class Column
{
	public const int One = 0;
}
