/*
 * Records the end of a fighter's movement phase. The message constructor takes the fighter id from
 * Int1, its only required field, and copies optional card and triggerer references when present.
 * It then decodes nested triggered events recursively through the factory. The direct constructor
 * takes the same values from code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
  public class MovementPhaseEndedEvent : GameEvent, WithConcernedFighter
  {
    private int m_concernedFighter;
    private readonly int? m_relatedCardInstance;
    private readonly int? m_relatedTradingCard;
    private readonly int? m_triggerer;
    /// <summary>
    /// Settable, so a list can be attached or replaced after construction.
    /// </summary>
    private IList<GameEvent> m_triggeredEvents;

    public int ConcernedFighter
    {
      get { return m_concernedFighter; }
      set { m_concernedFighter = value; }
    }

    public int? RelatedCardInstance
    {
      get { return m_relatedCardInstance; }
    }

    public int? RelatedTradingCard
    {
      get { return m_relatedTradingCard; }
    }

    public int? Triggerer
    {
      get { return m_triggerer; }
    }

    public IList<GameEvent> TriggeredEvents
    {
      get { return m_triggeredEvents; }
      set { m_triggeredEvents = value; }
    }

    public GameEventData.Types.EventType EventType
    {
      get { return GameEventData.Types.EventType.MOVEMENT_PHASE_ENDED; }
    }

    public MovementPhaseEndedEvent(GameEventData proto)
    {
      // Here Int1 is the fighter. The matching start event keeps its fighter in Int2 and a root id
      // in Int1, so slot meaning depends on the event type.
      if (!proto.HasInt1)
        throw new ArgumentException("concernedFighter should be set");
      m_concernedFighter = proto.Int1;
      if (proto.HasRelatedTradingCardId)
        m_relatedTradingCard = proto.RelatedTradingCardId;
      if (proto.HasRelatedCardInstance)
        m_relatedCardInstance = proto.RelatedCardInstance;
      if (proto.HasTriggerer)
        m_triggerer = proto.Triggerer;
      m_triggeredEvents = proto.TriggeredEventsList.Select((e) => GameEventFactory.FromProto(e)).ToList();
    }

    /// <summary>
    /// Leaves Triggerer null, since no parameter sets it.
    /// </summary>
    public MovementPhaseEndedEvent(int concernedFighter, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
    {
      m_concernedFighter = concernedFighter;
      m_triggeredEvents = triggeredEvents;
      m_relatedCardInstance = relatedCardInstance;
      m_relatedTradingCard = relatedTradingCard;
    }
  }
}
