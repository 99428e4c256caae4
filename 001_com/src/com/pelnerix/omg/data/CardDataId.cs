/*
 * Wraps a card-definition number in its own struct: equality, hashing and text all use only the
 * wrapped uint, and default(CardDataId) holds 0.
 */
using System;

namespace com.pelnerix.omg.data
{
	/// <summary>
	/// Identifier of a card's data (its definition), as opposed to a TradingCardId.
	/// </summary>
	public struct CardDataId : IEquatable<CardDataId>
	{
		uint m_value;
		public uint Value {
			get {
				return m_value;
			}
		}
		public CardDataId(uint value)
		{
			m_value = value;
		}

		/// <summary>
		/// Any uint becomes a CardDataId without a cast, but getting the uint back needs the
		/// explicit cast below or Value.
		/// </summary>
		public static implicit operator CardDataId(uint value)
		{
			return new CardDataId(value);
		}

		public static explicit operator uint(CardDataId id)
		{
			return id.m_value;
		}

		public bool Equals(CardDataId other)
		{
			return m_value == other.m_value;
		}

		public override int GetHashCode()
		{
			return Value.GetHashCode();
		}

		public override bool Equals(System.Object other)
		{
			return (other is CardDataId) && Equals((CardDataId)other);
		}

		public static bool operator==(CardDataId a, CardDataId b)
		{
			return a.Equals(b);
		}

		public static bool operator!=(CardDataId a, CardDataId b)
		{
			return !a.Equals(b);
		}

		public override string ToString()
		{
			return m_value.ToString();
		}
	}
}
