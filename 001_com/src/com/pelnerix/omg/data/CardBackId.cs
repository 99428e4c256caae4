/*
 * Follows the same pattern: a value type holding one uint. It is compared and hashed by that
 * number, so it can serve as a dictionary key. A uint converts in implicitly, and converting back
 * out takes an explicit cast.
 */
using System;

namespace com.pelnerix.omg.data
{
    public struct CardBackId : IEquatable<CardBackId>
    {
        private uint m_value;

        public uint Value { get { return m_value; } }

        public CardBackId(uint value)
        {
            m_value = value;
        }

        public static implicit operator CardBackId(uint value)
        {
            return new CardBackId(value);
        }

        public static explicit operator uint(CardBackId id)
        {
            return id.m_value;
        }

        public bool Equals(CardBackId other)
        {
            return m_value == other.m_value;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(object other)
        {
            // Returns false for null and for any boxed value of another type, even another id
            // struct holding the same number.
            return other is CardBackId && Equals((CardBackId)other);
        }

        public static bool operator ==(CardBackId a, CardBackId b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(CardBackId a, CardBackId b)
        {
            return !a.Equals(b);
        }

        public override string ToString()
        {
            return m_value.ToString();
        }
    }
}
