/*
 * A DynamicValue subtype with no fields or members of its own.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("Infinity")]
    public class InfinityValue : DynamicValue
    {
        public InfinityValue()
        {
        }
    }
}
