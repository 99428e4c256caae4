/*
 * Typed season number: stores one uint and derives equality, hashing and its text form from it, so
 * seasons can be compared and used as keys.
 */
namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Identifier of a season.
    /// </summary>
    public struct SeasonId : System.IEquatable<SeasonId>
    {
        private uint m_value;
        
        public uint Value { get { return m_value; } }

        /// <summary>
        /// No range check; every uint, including 0 and uint.MaxValue, makes a valid SeasonId.
        /// </summary>
        public SeasonId(uint value) { m_value = value; }
        
        /// <param name="value">Identifier of the season</param>
        public static implicit operator SeasonId(uint value) { return new SeasonId(value); }

        /// <param name="id">Identifier of the season</param>
        public static explicit operator uint(SeasonId id) { return id.m_value; }

        public bool Equals(SeasonId other) { return m_value == other.m_value; }
        public override int GetHashCode() { return Value.GetHashCode(); }
        public override bool Equals(object other) { return other is SeasonId && Equals((SeasonId)other); }
        public static bool operator== (SeasonId a, SeasonId b) { return a.Equals(b); }
        public static bool operator!= (SeasonId a, SeasonId b) { return !a.Equals(b); }
        /// <summary>
        /// Gives the bare number with no type name, so a logged SeasonId 3 and ShopCategoryId 3
        /// look alike.
        /// </summary>
        public override string ToString() { return m_value.ToString(); }
    }
}
