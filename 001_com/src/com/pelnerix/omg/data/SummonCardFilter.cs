/*
 * Abstract base with no data; RandomSummonCardFromFamilyFilter and SpecificSummonCardFilter derive
 * from it.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("SummonCardFilter")]
    public abstract class SummonCardFilter
    {
        public SummonCardFilter()
        {
        }
    }
}
