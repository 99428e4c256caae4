/*
 * Wraps a customisation number in its own type so it cannot be mixed up with other identifiers;
 * equality, hashing and text all come from the one stored uint.
 */
namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Identifier of a customisation.
    /// </summary>
    public struct CustomisationId : System.IEquatable<CustomisationId>
    {
        /// <summary>
        /// A default struct value leaves this at 0, and there is no null state.
        /// </summary>
        private uint m_value;
        
        public uint Value { get { return m_value; } }

        public CustomisationId(uint value) { m_value = value; }

        /// <param name="value">Identifier of the customisation</param>
        public static implicit operator CustomisationId(uint value) { return new CustomisationId(value); }

        /// <param name="id">Identifier of the customisation</param>
        public static explicit operator uint(CustomisationId id) { return id.m_value; }

        public bool Equals(CustomisationId other) { return m_value == other.m_value; }
        public override int GetHashCode() { return Value.GetHashCode(); }
        /// <summary>
        /// Returns false for null or for another identifier type, even if that holds the same
        /// number.
        /// </summary>
        public override bool Equals(object other) { return other is CustomisationId && Equals((CustomisationId)other); }
        public static bool operator== (CustomisationId a, CustomisationId b) { return a.Equals(b); }
        public static bool operator!= (CustomisationId a, CustomisationId b) { return !a.Equals(b); }
        public override string ToString() { return m_value.ToString(); }
    }
}
