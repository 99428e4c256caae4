/*
 * Two filter choices; ThisCard is 0, so it is the default.
 */
namespace com.pelnerix.omg.data
{
    public enum CardCounterModifFilter
    {
        [EditionName("ThisCard")]
        ThisCard = 0,

        [EditionName("ActiveTraps")]
        ActiveTraps = 1
    }
}
