
/*
 * Names four shop slots, First to Third then Pack, numbered 1 through 4.
 */
namespace com.pelnerix.omg.data
{
    public enum ShopEntrySlot
    {
        [EditionName("First")]
        First = 1,

        [EditionName("Second")]
        Second = 2,

        [EditionName("Third")]
        Third = 3,

        [EditionName("Pack")]
        Pack = 4,
    }
}
