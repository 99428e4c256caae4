/*
 * Wraps a uint as its own value type for card instance ids, so ids compare, hash and print exactly
 * as the number they hold while staying a separate type from plain uints and from other id types.
 */
namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Unique identifier for a specific instance of an <see cref="EvolutiveCard"/>.
    /// </summary>
    public struct EvolutiveCardId : System.IEquatable<EvolutiveCardId>
    {
        public uint Value { get { return m_value; } }
        private uint m_value;


        public EvolutiveCardId(uint value)
        {
            m_value = value;
        }


        /// <summary>
        /// Any uint converts without a cast, so a literal such as 7 can be passed wherever an id is
        /// expected.
        /// </summary>
        public static implicit operator EvolutiveCardId(uint value)
        {
            return new EvolutiveCardId(value);
        }


        /// <summary>
        /// Getting the number back out needs an explicit cast.
        /// </summary>
        public static explicit operator uint(EvolutiveCardId id)
        {
            return id.m_value;
        }


        public bool Equals(EvolutiveCardId other)
        {
            return m_value == other.m_value;
        }


        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }


        public override bool Equals(object other)
        {
            // Returns false for null, for any other type, and for an OfferingId holding the same
            // number.
            return other is EvolutiveCardId && Equals((EvolutiveCardId)other);
        }


        public static bool operator ==(EvolutiveCardId a, EvolutiveCardId b)
        {
            return a.Equals(b);
        }


        public static bool operator !=(EvolutiveCardId a, EvolutiveCardId b)
        {
            return !a.Equals(b);
        }


        public override string ToString()
        {
            return m_value.ToString();
        }
    }
}
