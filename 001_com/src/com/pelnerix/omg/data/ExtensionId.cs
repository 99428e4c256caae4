/*
 * Holds an extension number as its own type so it can't be swapped for another kind of identifier;
 * two ExtensionIds are equal exactly when their uints match.
 */
namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Identifier of card extensions.
    /// </summary>
    public struct ExtensionId : System.IEquatable<ExtensionId>
    {
        /// <summary>
        /// The only state; every member reads it.
        /// </summary>
        private uint m_value;
        
        public uint Value { get { return m_value; } }

        public ExtensionId(uint value) { m_value = value; }

        /// <param name="value">Identifier of an extension.</param>
        public static implicit operator ExtensionId(uint value) { return new ExtensionId(value); }

        /// <param name="id">Identifier of an extension.</param>
        public static explicit operator uint(ExtensionId id) { return id.m_value; }

        public bool Equals(ExtensionId other) { return m_value == other.m_value; }
        public override int GetHashCode() { return Value.GetHashCode(); }
        /// <summary>
        /// An ExtensionId 7 compared with a boxed uint 7 or SeasonId 7 gives false, because the
        /// type test fails before any numbers are compared.
        /// </summary>
        public override bool Equals(object other) { return other is ExtensionId && Equals((ExtensionId)other); }
        public static bool operator== (ExtensionId a, ExtensionId b) { return a.Equals(b); }
        public static bool operator!= (ExtensionId a, ExtensionId b) { return !a.Equals(b); }
        public override string ToString() { return m_value.ToString(); }
    }
}
