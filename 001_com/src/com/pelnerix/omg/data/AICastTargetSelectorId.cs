/*
 * Wraps an unsigned 32-bit number in its own value type. Any uint converts to it implicitly, but
 * getting the number back out needs an explicit cast or Value. Equality, hashing and text all go
 * through the one stored number, so two instances holding the same number act as the same key.
 */
using System;

namespace com.pelnerix.omg.data
{
    public struct AICastTargetSelectorId : IEquatable<AICastTargetSelectorId>
    {
        /// <summary>
        /// A default-constructed instance holds 0.
        /// </summary>
        private uint m_value;

        public uint Value { get { return m_value; } }

        public AICastTargetSelectorId(uint value)
        {
            m_value = value;
        }

        public static implicit operator AICastTargetSelectorId(uint value)
        {
            return new AICastTargetSelectorId(value);
        }

        public static explicit operator uint(AICastTargetSelectorId id)
        {
            return id.m_value;
        }

        public bool Equals(AICastTargetSelectorId other)
        {
            return m_value == other.m_value;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(object other)
        {
            return other is AICastTargetSelectorId && Equals((AICastTargetSelectorId)other);
        }

        public static bool operator ==(AICastTargetSelectorId a, AICastTargetSelectorId b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(AICastTargetSelectorId a, AICastTargetSelectorId b)
        {
            return !a.Equals(b);
        }

        public override string ToString()
        {
            return m_value.ToString();
        }
    }
}
