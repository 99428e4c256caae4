/*
 * Typed wrapper for a dungeon room number; every comparison, hash and string form is taken
 * straight from the wrapped uint.
 */
namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Identifier of a room in a dungeon.
    /// </summary>
    public struct DungeonRoomId : System.IEquatable<DungeonRoomId>
    {
        private uint m_value;
        
        public uint Value { get { return m_value; } }

        /// <summary>
        /// Any uint is accepted, 0 included; a default-initialised DungeonRoomId equals new
        /// DungeonRoomId(0).
        /// </summary>
        public DungeonRoomId(uint value) { m_value = value; }

        /// <param name="value">Identifier for a dungeon room.</param>
        public static implicit operator DungeonRoomId(uint value) { return new DungeonRoomId(value); }

        /// <param name="id">Identifier for a dungeon room.</param>
        public static explicit operator uint(DungeonRoomId id) { return id.m_value; }

        public bool Equals(DungeonRoomId other) { return m_value == other.m_value; }
        public override int GetHashCode() { return Value.GetHashCode(); }
        public override bool Equals(object other) { return other is DungeonRoomId && Equals((DungeonRoomId)other); }
        /// <summary>
        /// Both operators defer to Equals(DungeonRoomId), so == and != can never disagree with it.
        /// </summary>
        public static bool operator== (DungeonRoomId a, DungeonRoomId b) { return a.Equals(b); }
        public static bool operator!= (DungeonRoomId a, DungeonRoomId b) { return !a.Equals(b); }
        /// <summary>
        /// Plain decimal digits, for example id 42 prints as "42".
        /// </summary>
        public override string ToString() { return m_value.ToString(); }
    }
}
