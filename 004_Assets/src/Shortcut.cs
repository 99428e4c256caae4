/// <summary>
/// Input shortcuts numbered 0 to 7: cancel, submit, navigation both ways, and four directions.
/// </summary>
public enum Shortcut : int {
    Cancel = 0,
    Submit = 1,
    NavigationForward = 2,
    NavigationBackward = 3,
    Up = 4,
    Down = 5,
    Left = 6,
    Right = 7,
}
