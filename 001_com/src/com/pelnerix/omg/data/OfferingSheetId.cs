/*
 * A typed identifier backed by one uint, which is set by the constructor or the implicit
 * conversion and then only read through Value or the explicit cast. Equality, both operators and
 * the hash all compare that number alone.
 */
using System;

namespace com.pelnerix.omg.data
{
    public struct OfferingSheetId : IEquatable<OfferingSheetId>
    {
        private uint m_value;

        public uint Value { get { return m_value; } }

        public OfferingSheetId(uint value)
        {
            m_value = value;
        }

        public static implicit operator OfferingSheetId(uint value)
        {
            return new OfferingSheetId(value);
        }

        public static explicit operator uint(OfferingSheetId id)
        {
            return id.m_value;
        }

        public bool Equals(OfferingSheetId other)
        {
            return m_value == other.m_value;
        }

        public override int GetHashCode()
        {
            // Hashing the same number that Equals compares keeps equal ids in the same bucket, as
            // dictionaries and sets require.
            return Value.GetHashCode();
        }

        public override bool Equals(object other)
        {
            return other is OfferingSheetId && Equals((OfferingSheetId)other);
        }

        public static bool operator ==(OfferingSheetId a, OfferingSheetId b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(OfferingSheetId a, OfferingSheetId b)
        {
            return !a.Equals(b);
        }

        public override string ToString()
        {
            return m_value.ToString();
        }
    }
}
