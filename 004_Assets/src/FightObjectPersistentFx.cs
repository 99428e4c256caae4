/*
 * Pairs a persistent effect kind with a card instance built from the given ids. The card asset is
 * looked up through GameSingleton in the constructor, so the singleton must already exist.
 */
using com.pelnerix.omg.data;

public class FightObjectPersistentFx : WithCardInstance
{
    private readonly FightObjectPersistentFxEffect m_effect;
    private readonly CardInstance m_cardInstance;
    
    public FightObjectPersistentFx(FightObjectPersistentFxEffect effect, CardInstanceId cardInstanceId, TradingCardId tradingCardId)
    {
        m_effect = effect;
        var asset = GameSingleton.Instance.GetTradingCard(tradingCardId);
        this.m_cardInstance = new CardInstance(cardInstanceId, asset);
    }
    
    public FightObjectPersistentFxEffect Effect { get { return m_effect; } }

    public CardInstance CardInstance
    {
        get { return m_cardInstance; }
    }
}
