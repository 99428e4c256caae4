/// <summary>
/// Fight outcomes; Lose is 0, so an unset value reads as Lose.
/// </summary>
public enum EndFight
{
    Lose,
    Win,
    Cancelled,
    Draw
}
