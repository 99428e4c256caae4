using System.Collections.Generic;
using Pelnerix.OMG.Games.Data.Events;

/// <summary>
/// One author or target of a history event, as it stood when recorded, with the game events that
/// affected it.
/// </summary>
public abstract class HistoryObject
{
    protected readonly int m_id;
    protected readonly bool m_isMine;
    protected readonly List<GameEvent> m_effects = new List<GameEvent>();

    protected HistoryObject(int id, bool isMine)
    {
        m_id = id;
        m_isMine = isMine;
    }

    public int Id
    {
        get { return m_id; }
    }

    public bool IsMine
    {
        get { return m_isMine; }
    }

    public List<GameEvent> Effects
    {
        get { return m_effects; }
    }

    public void AddEffect(GameEvent effect)
    {
        m_effects.Add(effect);
    }

    /// <summary>
    /// Takes the other object's effects when it stands for the same object (same kind and Id).
    /// </summary>
    public virtual bool TryMergeWith(HistoryObject other)
    {
        if (other == null || other.GetType() != GetType() || other.m_id != m_id)
        {
            return false;
        }
        m_effects.AddRange(other.m_effects);
        return true;
    }
}

/// <summary>
/// A card in the history: the card played, or a card object on the board.
/// </summary>
public class HistoryCardObject : HistoryObject
{
    protected readonly CardInstanceId m_cardInstanceId;
    protected readonly com.pelnerix.omg.data.TradingCardId m_tradingCardId;

    public HistoryCardObject(bool isMine, int cardInstanceId, uint tradingCardId)
        : base(cardInstanceId, isMine)
    {
        m_cardInstanceId = new CardInstanceId(cardInstanceId);
        m_tradingCardId = new com.pelnerix.omg.data.TradingCardId(tradingCardId);
        TradingCardAsset asset = GameSingleton.Instance.GetTradingCard(m_tradingCardId);
        Cost = (asset != null) ? OmgMain.GetCardCharac(new CardInstance(m_cardInstanceId, asset)).CostAP : 0;
    }

    public CardInstanceId CardInstanceId
    {
        get { return m_cardInstanceId; }
    }

    public com.pelnerix.omg.data.TradingCardId TradingCardId
    {
        get { return m_tradingCardId; }
    }

    public int Cost { get; protected set; }
}

/// <summary>
/// A summon in the history, with its characteristics when recorded.
/// </summary>
public class HistorySummonObject : HistoryCardObject
{
    public HistorySummonObject(SummonSynchronizedState summon)
        : base(summon.isMine, summon.cardInstanceId, summon.tradingCardId)
    {
        Movement = summon.movement;
        Life = summon.life;
        Attack = summon.attack;
        Silenced = summon.isSilenced;
    }

    public int Movement { get; protected set; }
    public int Life { get; protected set; }
    public int Attack { get; protected set; }
    public bool Silenced { get; protected set; }
}

/// <summary>
/// A Dofus in the history, with its life and what was known of its type when recorded.
/// </summary>
public class HistoryDofusObject : HistoryObject
{
    public HistoryDofusObject(DofusSynchronizedState dofus)
        : base(dofus.id, dofus.isMine)
    {
        Life = dofus.life;
        Revealed = dofus.revealed;
        Type = dofus.type;
    }

    public int Life { get; protected set; }
    public bool Revealed { get; protected set; }
    public com.pelnerix.omg.data.DofusType Type { get; protected set; }
}
