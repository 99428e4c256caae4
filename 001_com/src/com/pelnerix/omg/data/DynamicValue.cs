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

        /// <summary>
        /// The value a card text shows before any fight: a constant's own value, 0 for values
        /// that are rolled or counted in a fight.
        /// </summary>
        public int Value
        {
            get
            {
                var constant = this as ConstIntegerValue;
                return constant != null ? constant.Value : 0;
            }
        }
    }
}
