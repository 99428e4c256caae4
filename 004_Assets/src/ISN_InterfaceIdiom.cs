/// <summary>
/// Device idiom as int: Phone is 0, Pad is 1, and Undefined is -1.
/// </summary>
public enum ISN_InterfaceIdiom : int {
    Phone = 0,
    Pad = 1,
    Undefined = -1,
}
