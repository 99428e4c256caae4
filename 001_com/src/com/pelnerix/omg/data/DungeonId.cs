/*
 * Gives dungeon-run numbers a distinct type so a room or season number can't be passed in their
 * place without going through an explicit cast to uint.
 */
namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Identifier of a dungeon run.
    /// </summary>
    public struct DungeonId : System.IEquatable<DungeonId>
    {
        private uint m_value;
        
        public uint Value { get { return m_value; } }
        
        public DungeonId(uint value) { m_value = value; }

        /// <param name="value">Identifier for a dungeon run.</param>
        public static implicit operator DungeonId(uint value) { return new DungeonId(value); }

        /// <param name="id">Identifier for a dungeon run.</param>
        public static explicit operator uint(DungeonId id) { return id.m_value; }

        public bool Equals(DungeonId other) { return m_value == other.m_value; }
        /// <summary>
        /// Hashes the same uint that Equals compares, so equal ids land in the same bucket and the
        /// type works as a dictionary or set key.
        /// </summary>
        public override int GetHashCode() { return Value.GetHashCode(); }
        public override bool Equals(object other) { return other is DungeonId && Equals((DungeonId)other); }
        public static bool operator== (DungeonId a, DungeonId b) { return a.Equals(b); }
        public static bool operator!= (DungeonId a, DungeonId b) { return !a.Equals(b); }
        public override string ToString() { return m_value.ToString(); }
    }
}
