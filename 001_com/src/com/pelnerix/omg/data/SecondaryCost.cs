/*
 * Abstract base with no data; CardCost derives from it.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("SecondaryCost")]
    public abstract class SecondaryCost
    {
        public SecondaryCost()
        {
        }
    }
}
