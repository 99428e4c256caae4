/*
 * Two start points: WhenPlayed (0, the default) and WhenEnteringHand (1).
 */
namespace com.pelnerix.omg.data
{
    public enum ApplicationStart
    {
        [EditionName("WhenPlayed")]
        WhenPlayed = 0,

        [EditionName("WhenEnteringHand")]
        WhenEnteringHand = 1
    }
}
