/// <summary>
/// Repeat modes where Default is 0 and kept distinct from None, which is 1.
/// </summary>
public enum MP_MusicRepeatMode : int {
    Default = 0,
    None = 1,
    One = 2,
    All = 3,
}
