namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Base of every value that is either a constant or rolled; it has no state.
    /// </summary>
    [EditionName("Dynamic")]
    public abstract class DynamicValue
    {
        public DynamicValue()
        {
        }
    }
}
