/*
 * Holds a card id together with the trading card asset that gives it its content. Equals and
 * GetHashCode use only the id, so two instances with the same id are equal even if their assets
 * differ. The exact type check keeps it from equaling an UnknownCardInstance or a subclass with
 * the same id.
 */
using com.pelnerix.omg.data;

public class CardInstance : ICardInstance
{
    private readonly CardInstanceId m_id;
    private readonly TradingCardAsset m_tradingCard;

    public CardInstance(CardInstanceId id, TradingCardAsset tradingCard)
    {
        m_id = id;
        m_tradingCard = tradingCard;
    }

    public CardInstanceId Id => m_id;
    public bool HasTradingCard => true;
    public TradingCardAsset TradingCard => m_tradingCard;
    /// <summary>
    /// Reads through the asset, so a null asset passed to the constructor throws here and in
    /// ToString rather than at construction.
    /// </summary>
    public CardType CardType => m_tradingCard.CardType;

    protected bool Equals(CardInstance other)
    {
        return m_id.Equals(other.m_id);
    }

    public override bool Equals(object obj)
    {
        if(ReferenceEquals(null, obj)) return false;

        if(ReferenceEquals(this, obj)) return true;

        if(obj.GetType() != GetType()) return false;

        return Equals((CardInstance)obj);
    }

    public override int GetHashCode()
    {
        return m_id.GetHashCode();
    }

    public override string ToString()
    {
        return $"Id: {m_id}, TradingCard: {m_tradingCard.Id}";
    }
}
