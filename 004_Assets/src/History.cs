using System;
using System.Collections.Generic;
using Pelnerix.OMG.Games.Data.Events;

/// <summary>
/// Record of the match's actions for the history view. A played card or an attack at the top of
/// a batch opens a history event with its author; the events it triggers on board objects add
/// those objects, with the events, as its targets. Top-level events of other kinds open nothing.
/// </summary>
public class History
{
    protected readonly List<HistoryEvent> m_events = new List<HistoryEvent>();
    protected HistoryEvent m_current;

    /// <summary>
    /// Raised for each card announced as played.
    /// </summary>
    public event Action<CardToBePlayedEvent> OnCardToBePlayedEvent;

    /// <summary>
    /// Raised when a new history event is recorded.
    /// </summary>
    public event Action<HistoryEvent> OnEventAdded;

    public List<HistoryEvent> Events
    {
        get { return m_events; }
    }

    public void Add(GameEvent current, GameEvent parent)
    {
        CardToBePlayedEvent cardToBePlayed = current as CardToBePlayedEvent;
        if (cardToBePlayed != null)
        {
            if (OnCardToBePlayedEvent != null)
            {
                OnCardToBePlayedEvent(cardToBePlayed);
            }
            bool isMine = OmgMain.FightInfo.GetSide(cardToBePlayed.ConcernedFighter) == FightSide.Allied;
            Open(new HistoryCardObject(isMine, cardToBePlayed.Card, cardToBePlayed.TradingCardId));
            return;
        }

        if (parent == null)
        {
            FightAttackEvent attack = current as FightAttackEvent;
            HistoryObject attacker = (attack != null) ? CreateObject(attack.Attacker) : null;
            if (attacker != null)
            {
                Open(attacker);
            }
            else
            {
                m_current = null;
            }
            return;
        }

        AddEffect(current);
    }

    /// <summary>
    /// A stopped effect is recorded on its object like any other.
    /// </summary>
    public void AddStop(GameEvent current, GameEvent parent)
    {
        if (parent != null)
        {
            AddEffect(current);
        }
    }

    protected void Open(HistoryObject author)
    {
        m_current = new HistoryEvent(author);
        m_events.Add(m_current);
        if (OnEventAdded != null)
        {
            OnEventAdded(m_current);
        }
    }

    protected void AddEffect(GameEvent current)
    {
        WithConcernedFightObject concerned = current as WithConcernedFightObject;
        if (m_current == null || concerned == null)
        {
            return;
        }

        HistoryObject target = null;
        foreach (HistoryObject existing in m_current.Targets)
        {
            if (existing.Id == IdOf(concerned.ConcernedFightObject))
            {
                target = existing;
                break;
            }
        }
        if (target == null)
        {
            target = CreateObject(concerned.ConcernedFightObject);
            if (target == null)
            {
                return;
            }
            m_current.Targets.Add(target);
        }
        target.AddEffect(current);
    }

    /// <summary>
    /// The history object of a board object, as it stands in the board state; null for an object
    /// the board state does not know.
    /// </summary>
    protected static HistoryObject CreateObject(int fightObjectId)
    {
        BoardSynchronizedState board = OmgMain.BoardSynchronizedState;
        if (board == null)
        {
            return null;
        }
        SummonSynchronizedState summon = board.Get<SummonSynchronizedState>(fightObjectId);
        if (summon != null)
        {
            return new HistorySummonObject(summon);
        }
        DofusSynchronizedState dofus = board.Get<DofusSynchronizedState>(fightObjectId);
        if (dofus != null)
        {
            return new HistoryDofusObject(dofus);
        }
        return null;
    }

    /// <summary>
    /// The Id a board object's history object carries: a summon's card instance id, a Dofus's
    /// fight object id.
    /// </summary>
    protected static int IdOf(int fightObjectId)
    {
        BoardSynchronizedState board = OmgMain.BoardSynchronizedState;
        SummonSynchronizedState summon = (board != null) ? board.Get<SummonSynchronizedState>(fightObjectId) : null;
        return (summon != null) ? summon.cardInstanceId : fightObjectId;
    }
}
