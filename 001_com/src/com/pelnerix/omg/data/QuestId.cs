/*
 * Gives these numbers their own type: one uint inside a struct, compared, hashed and printed by
 * that number. It converts implicitly from uint and explicitly back.
 */
using System;

namespace com.pelnerix.omg.data
{
    public struct QuestId : IEquatable<QuestId>
    {
        private uint m_value;

        public uint Value { get { return m_value; } }

        public QuestId(uint value)
        {
            m_value = value;
        }

        public static implicit operator QuestId(uint value)
        {
            return new QuestId(value);
        }

        public static explicit operator uint(QuestId id)
        {
            return id.m_value;
        }

        public bool Equals(QuestId other)
        {
            return m_value == other.m_value;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(object other)
        {
            return other is QuestId && Equals((QuestId)other);
        }

        /// <summary>
        /// Both operators forward to Equals, so == and Equals cannot disagree.
        /// </summary>
        public static bool operator ==(QuestId a, QuestId b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(QuestId a, QuestId b)
        {
            return !a.Equals(b);
        }

        /// <summary>
        /// Prints just the decimal number, so an id built from 42 prints "42", with no type name
        /// attached.
        /// </summary>
        public override string ToString()
        {
            return m_value.ToString();
        }
    }
}
