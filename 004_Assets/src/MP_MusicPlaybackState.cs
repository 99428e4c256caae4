/// <summary>
/// Playback states numbered 0 to 5, including interrupted and seeking in both directions.
/// </summary>
public enum MP_MusicPlaybackState : int {
    Stopped = 0,
    Playing = 1,
    Paused = 2,
    MPMInterrupted = 3,
    SeekingForward = 4,
    SeekingBackward = 5,
}
