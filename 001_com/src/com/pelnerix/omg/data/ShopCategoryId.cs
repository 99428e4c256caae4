/*
 * Wraps a shop category number so category ids stay distinct from other uint-based identifiers
 * while still converting from a plain uint without a cast.
 */
namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Identifier of a shop category.
    /// </summary>
    public struct ShopCategoryId : System.IEquatable<ShopCategoryId>
    {
        /// <summary>
        /// Zero when default-initialised, for example in a new array of ShopCategoryId.
        /// </summary>
        private uint m_value;
        
        public uint Value { get { return m_value; } }

        public ShopCategoryId(uint value) { m_value = value; }

        /// <param name="value">Identifier of the shop category</param>
        public static implicit operator ShopCategoryId(uint value) { return new ShopCategoryId(value); }

        /// <param name="id">Identifier of the shop category</param>
        public static explicit operator uint(ShopCategoryId id) { return id.m_value; }

        /// <summary>
        /// Value comparison only: two ids built from the same uint are equal even if created
        /// separately.
        /// </summary>
        public bool Equals(ShopCategoryId other) { return m_value == other.m_value; }
        /// <summary>
        /// Uses the uint's own hash, which keeps it consistent with Equals.
        /// </summary>
        public override int GetHashCode() { return Value.GetHashCode(); }
        public override bool Equals(object other) { return other is ShopCategoryId && Equals((ShopCategoryId)other); }
        public static bool operator== (ShopCategoryId a, ShopCategoryId b) { return a.Equals(b); }
        public static bool operator!= (ShopCategoryId a, ShopCategoryId b) { return !a.Equals(b); }
        public override string ToString() { return m_value.ToString(); }
    }
}
