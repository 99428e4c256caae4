/// <summary>
/// Action lifecycle events numbered from 1, so zero matches no member.
/// </summary>
public enum ISN_SoomlaEvent : int {
    STARTED = 1,
    FINISHED = 2,
    CANCELLED = 3,
    FAILED = 4,
}
