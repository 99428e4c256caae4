/*
 * An identifier type holding a single uint. A raw number becomes one implicitly, while reading the
 * number back takes Value or an explicit cast. Two ids are equal exactly when their numbers match.
 */
using System;

namespace com.pelnerix.omg.data
{
    public struct ShopEntryId : IEquatable<ShopEntryId>
    {
        private uint m_value;

        public uint Value { get { return m_value; } }

        public ShopEntryId(uint value)
        {
            m_value = value;
        }

        /// <summary>
        /// Because this conversion is implicit, a plain literal such as 7 can be passed wherever
        /// this id is expected, yielding an id whose Value is 7.
        /// </summary>
        public static implicit operator ShopEntryId(uint value)
        {
            return new ShopEntryId(value);
        }

        public static explicit operator uint(ShopEntryId id)
        {
            return id.m_value;
        }

        public bool Equals(ShopEntryId other)
        {
            return m_value == other.m_value;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(object other)
        {
            return other is ShopEntryId && Equals((ShopEntryId)other);
        }

        public static bool operator ==(ShopEntryId a, ShopEntryId b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(ShopEntryId a, ShopEntryId b)
        {
            return !a.Equals(b);
        }

        public override string ToString()
        {
            return m_value.ToString();
        }
    }
}
