/// <summary>
/// Banner placement with two values: TOP is 0 and BOTTOM is 1.
/// </summary>
public enum iAdGravity : int {
    TOP = 0,
    BOTTOM = 1,
}
