/*
 * Represents a card known only by its id: HasTradingCard is false and CardType is Unknown. Reading
 * TradingCard throws, so callers must check HasTradingCard first. Equality and hashing follow the
 * id, but the exact type check means it never equals a CardInstance with the same id.
 */
using System;
using com.pelnerix.omg.data;

public class UnknownCardInstance : ICardInstance
{
    private readonly CardInstanceId m_id;

    public UnknownCardInstance(CardInstanceId id)
    {
        m_id = id;
    }

    public CardInstanceId Id => m_id;
    public bool HasTradingCard => false;

    public TradingCardAsset TradingCard => throw new NotImplementedException($"Tried to access TradingCard of UnknownCardInstance {m_id.Value}.");
    public CardType CardType => CardType.Unknown;

    protected bool Equals(UnknownCardInstance other)
    {
        return m_id.Equals(other.m_id);
    }

    public override bool Equals(object obj)
    {
        if(ReferenceEquals(null, obj)) return false;

        if(ReferenceEquals(this, obj)) return true;

        if(obj.GetType() != GetType()) return false;

        return Equals((UnknownCardInstance)obj);
    }

    public override int GetHashCode()
    {
        return m_id.GetHashCode();
    }

    public override string ToString()
    {
        return $"Id: {m_id}";
    }
}
