using System;

/// <summary>
/// Id the server gives to one card of a match (the same trading card played twice has two ids),
/// shaped like TradingCardId: an int converts implicitly, the number back needs an explicit cast.
/// Cards shown outside a match carry DEFAULT (0); INVALID (-1) marks a card that has no id.
/// </summary>
public struct CardInstanceId : IEquatable<CardInstanceId>
{
	public static readonly CardInstanceId DEFAULT = new CardInstanceId(0);
	public static readonly CardInstanceId NONE = DEFAULT;
	public static readonly CardInstanceId none = DEFAULT;
	public static readonly CardInstanceId INVALID = new CardInstanceId(-1);

	private readonly int m_value;

	public CardInstanceId(int value)
	{
		m_value = value;
	}

	public int Value
	{
		get { return m_value; }
	}

	public static implicit operator CardInstanceId(int value)
	{
		return new CardInstanceId(value);
	}

	public static explicit operator int(CardInstanceId id)
	{
		return id.m_value;
	}

	public bool Equals(CardInstanceId other)
	{
		return m_value == other.m_value;
	}

	public override bool Equals(object other)
	{
		return (other is CardInstanceId) && Equals((CardInstanceId)other);
	}

	public override int GetHashCode()
	{
		return m_value.GetHashCode();
	}

	public static bool operator ==(CardInstanceId a, CardInstanceId b)
	{
		return a.Equals(b);
	}

	public static bool operator !=(CardInstanceId a, CardInstanceId b)
	{
		return !a.Equals(b);
	}

	public override string ToString()
	{
		return m_value.ToString();
	}
}
