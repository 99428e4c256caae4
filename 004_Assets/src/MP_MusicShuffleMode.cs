/// <summary>
/// Shuffle modes where Default is 0 and kept distinct from Off, which is 1.
/// </summary>
public enum MP_MusicShuffleMode : int {
    Default = 0,
    Off = 1,
    Songs = 2,
    Albums = 3,
}
