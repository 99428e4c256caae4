/*
 * Wraps a uint booster number in a value type that compares, hashes and prints by that number,
 * converting from uint implicitly but back only by explicit cast.
 */
namespace com.pelnerix.omg.data {
	public struct BoosterId : System.IEquatable<BoosterId> {
		private uint m_value;
		public uint Value { get { return m_value; } }
	
		public BoosterId(uint value) {
			m_value = value;
		}
	
		public static implicit operator BoosterId (uint value) { return new BoosterId(value); }
		public static explicit operator uint (BoosterId id) { return id.m_value; }
	
		public bool Equals(BoosterId other) {
			return m_value == other.m_value;
		}
		public override int GetHashCode() {
			return Value.GetHashCode();
		}
		/// <summary>
		/// Returns false for null or any other type, so a boxed uint 5 never equals BoosterId 5.
		/// </summary>
		public override bool Equals(object other) {
			return other is BoosterId && Equals((BoosterId)other);
		}
	
		public static bool operator == (BoosterId a, BoosterId b) { return a.Equals(b); }
		public static bool operator != (BoosterId a, BoosterId b) { return !a.Equals(b); }
		public override string ToString() {
			return m_value.ToString();
		}
	}
}
