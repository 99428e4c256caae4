/*
 * Wraps a uint as a value-typed identifier whose equality, hashing and text all come from that one
 * number, so equal numbers give interchangeable ids.
 */
using System;

namespace com.pelnerix.omg.data
{
    public struct VersionId : IEquatable<VersionId>
    {
        private uint m_value;

        public uint Value { get { return m_value; } }

        public VersionId(uint value)
        {
            m_value = value;
        }

        /// <summary>
        /// Any uint converts silently to an id, but getting the number back needs an explicit cast
        /// or Value.
        /// </summary>
        public static implicit operator VersionId(uint value)
        {
            return new VersionId(value);
        }

        public static explicit operator uint(VersionId id)
        {
            return id.m_value;
        }

        public bool Equals(VersionId other)
        {
            return m_value == other.m_value;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        /// <summary>
        /// Null or a boxed value of any other type, even a uint, compares unequal.
        /// </summary>
        public override bool Equals(object other)
        {
            return other is VersionId && Equals((VersionId)other);
        }

        public static bool operator ==(VersionId a, VersionId b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(VersionId a, VersionId b)
        {
            return !a.Equals(b);
        }

        public override string ToString()
        {
            return m_value.ToString();
        }
    }
}
