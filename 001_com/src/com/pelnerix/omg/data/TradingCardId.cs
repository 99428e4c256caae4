/*
 * Wraps a uint as a card id value type that compares and hashes by its number alone; a uint
 * converts to it implicitly, but getting the uint back needs an explicit cast.
 */
using System;

namespace com.pelnerix.omg.data
{
	public struct TradingCardId : IEquatable<TradingCardId>
	{
		uint m_value;
		public uint Value {
			get {
				return m_value;
			}
		}
		public TradingCardId(uint value)
		{
			m_value = value;
		}

		public static implicit operator TradingCardId(uint value)
		{
			return new TradingCardId(value);
		}

		public static explicit operator uint(TradingCardId id)
		{
			return id.m_value;
		}

		public bool Equals(TradingCardId other)
		{
			return m_value == other.m_value;
		}

		public override int GetHashCode()
		{
			// Hashes the same as the raw uint, so equal ids always share a hash.
			return Value.GetHashCode();
		}

		public override bool Equals(System.Object other)
		{
			// Any other type gives false, including a boxed plain uint holding the same number.
			return (other is TradingCardId) && Equals((TradingCardId)other);
		}

		public static bool operator==(TradingCardId a, TradingCardId b)
		{
			return a.Equals(b);
		}
		
		public static bool operator!=(TradingCardId a, TradingCardId b)
		{
			return !a.Equals(b);
		}

		public override string ToString()
		{
			return m_value.ToString();
		}
	}
}
