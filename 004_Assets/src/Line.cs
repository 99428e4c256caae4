/// <summary>
/// Board lines; Max is the full line count (Board.LineCount) before IsoWorld.lineCountOffset is
/// taken off.
/// </summary>
public enum Line
{
	One = 0,
	Two = 1,
	Three = 2,
	Four = 3,
	Five = 4,
	Max = 5
}
