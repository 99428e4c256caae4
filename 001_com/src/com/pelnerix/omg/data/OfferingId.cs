/*
 * Gives shop offering ids their own struct around a uint, with equality, hashing and ToString all
 * taken from the wrapped number, so two OfferingIds built from 3 are equal and print as 3.
 */
namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Unique identifier for a shop offering.
    /// </summary>
    public struct OfferingId : System.IEquatable<OfferingId>
    {
        public uint Value { get { return m_value; } }
        /// <summary>
        /// Left at 0 by default(OfferingId), which therefore equals new OfferingId(0).
        /// </summary>
        private uint m_value;


        public OfferingId(uint value)
        {
            m_value = value;
        }


        public static implicit operator OfferingId(uint value)
        {
            return new OfferingId(value);
        }


        public static explicit operator uint(OfferingId id)
        {
            return id.m_value;
        }


        public bool Equals(OfferingId other)
        {
            return m_value == other.m_value;
        }


        public override int GetHashCode()
        {
            // Uses the same field that Equals compares, so equal ids always share a hash code in
            // dictionaries and sets.
            return Value.GetHashCode();
        }


        public override bool Equals(object other)
        {
            return other is OfferingId && Equals((OfferingId)other);
        }


        public static bool operator ==(OfferingId a, OfferingId b)
        {
            return a.Equals(b);
        }


        public static bool operator !=(OfferingId a, OfferingId b)
        {
            return !a.Equals(b);
        }


        public override string ToString()
        {
            return m_value.ToString();
        }
    }
}
