/*
 * Wraps a Guid in its own value type so deck preset ids are compared, hashed and printed by that
 * Guid but can't be mixed up with other Guid values.
 */
using System;

namespace com.pelnerix.omg.data
{
	public struct DeckPresetId : IEquatable<DeckPresetId>
	{
		private Guid m_value;

		public Guid Value { get { return m_value; } }

		public DeckPresetId(Guid value)
		{
			m_value = value;
		}

		/// <summary>
		/// Implicit so a Guid can be passed wherever an id is expected, while turning an id back
		/// into a Guid needs an explicit cast.
		/// </summary>
		public static implicit operator DeckPresetId(Guid value)
		{
			return new DeckPresetId(value);
		}

		public static explicit operator Guid(DeckPresetId id)
		{
			return id.m_value;
		}

		public bool Equals(DeckPresetId other)
		{
			return m_value == other.m_value;
		}

		public override int GetHashCode()
		{
			return Value.GetHashCode();
		}

		public override bool Equals(object other)
		{
			// Any other type, even a boxed Guid with the same value, gives false.
			return other is DeckPresetId && Equals((DeckPresetId)other);
		}

		public static bool operator ==(DeckPresetId a, DeckPresetId b)
		{
			return a.Equals(b);
		}

		public static bool operator !=(DeckPresetId a, DeckPresetId b)
		{
			return !a.Equals(b);
		}
		
		public override string ToString()
		{
			return m_value.ToString();
		}
	}
}
