/*
 * Context for a card counter change. It keeps the card instance id read from the
 * CardCounterChangedEvent, the trading card asset, the card view, an optional board object and the
 * god view. The copy constructor copies all of its own fields, and target prefers the board object
 * over the god view.
 */
using Pelnerix.OMG.Games.Data.Events;
using com.pelnerix.omg.data;

public class ScriptContextCardCounter : ScriptContext, IScriptContextWithIsoObject, IScriptContextWithCardView, IScriptContextWithGodView
{
    protected readonly CardInstanceId m_cardInstanceId;
    protected readonly CardView m_cardView;
    protected readonly IsoObject m_isoObject;
    protected readonly GodViewBase m_godView;
    protected readonly TradingCardAsset m_tradingCard;

    public ScriptContextCardCounter(CardCounterChangedEvent evt, TradingCardAsset tradingCard, CardView pCardView, IsoObject pTarget, GodView godview)
        : base(evt)
    {
        // The event's Card value is cast to CardInstanceId once here, so later reads use the
        // stored id rather than the event.
        m_cardInstanceId = (CardInstanceId) evt.Card;
        m_tradingCard = tradingCard;
        m_cardView = pCardView;
        m_isoObject = pTarget;
        m_godView = godview;
    }

	public ScriptContextCardCounter(ScriptContextCardCounter other) : base(other)
	{
		this.m_cardInstanceId = other.m_cardInstanceId;
		this.m_cardView = other.m_cardView;
		this.m_isoObject = other.m_isoObject;
		this.m_godView = other.m_godView;
		this.m_tradingCard = other.m_tradingCard;
	}

    public CardInstanceId CardInstanceId
    {
        get
        {
            return m_cardInstanceId;
        }
    }

    public CardView cardView
    {
        get
        {
            return m_cardView;
        }
    }

    public IsoObject isoObject
    {
        get
        {
            return m_isoObject;
        }
    }

    public GodViewBase godView
    {
        get
        {
            return m_godView;
        }
    }

    public UnityEngine.MonoBehaviour target
    {
        get
        {
            // Falls back to the god view when the board object is null; if both are null, target
            // is null.
            if(m_isoObject == null)
                return m_godView;

            return m_isoObject;
        }
    }

    public TradingCardAsset TradingCard
    {
        get
        {
            return m_tradingCard;
        }
    }

}
