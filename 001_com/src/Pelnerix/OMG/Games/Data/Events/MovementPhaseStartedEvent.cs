/*
 * Records the start of a fighter's movement phase together with a root id. Decoding requires both
 * integer slots and fills the optional card and triggerer references only when flagged. It then
 * turns each nested triggered event into its own event object through GameEventFactory.FromProto.
 * The direct constructor takes the same values but no triggerer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
  public class MovementPhaseStartedEvent : GameEvent, WithConcernedFighter, WithRootId
  {
    private int m_rootId;
    private int m_concernedFighter;
    private readonly int? m_relatedCardInstance;
    private readonly int? m_relatedTradingCard;
    private readonly int? m_triggerer;
    private IList<GameEvent> m_triggeredEvents;

    public int RootId
    {
      get { return m_rootId; }
      set { m_rootId = value; }
    }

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
      get { return GameEventData.Types.EventType.MOVEMENT_PHASE_STARTED; }
    }

    public MovementPhaseStartedEvent(GameEventData proto)
    {
      // Slot order differs from the ended event: Int1 is the root id and Int2 the fighter. A
      // message with Int1 = 12 and Int2 = 4 gives RootId 12 and ConcernedFighter 4.
      if (!proto.HasInt1)
        throw new ArgumentException("rootId should be set");
      m_rootId = proto.Int1;
      if (!proto.HasInt2)
        throw new ArgumentException("concernedFighter should be set");
      m_concernedFighter = proto.Int2;
      if (proto.HasRelatedTradingCardId)
        m_relatedTradingCard = proto.RelatedTradingCardId;
      if (proto.HasRelatedCardInstance)
        m_relatedCardInstance = proto.RelatedCardInstance;
      if (proto.HasTriggerer)
        m_triggerer = proto.Triggerer;
      // A nested event whose type the factory does not handle makes this constructor throw
      // InvalidEnumArgumentException.
      m_triggeredEvents = proto.TriggeredEventsList.Select((e) => GameEventFactory.FromProto(e)).ToList();
    }

    /// <summary>
    /// triggeredEvents defaults to null, not an empty list.
    /// </summary>
    public MovementPhaseStartedEvent(int rootId, int concernedFighter, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
    {
      m_rootId = rootId;
      m_concernedFighter = concernedFighter;
      m_triggeredEvents = triggeredEvents;
      m_relatedCardInstance = relatedCardInstance;
      m_relatedTradingCard = relatedTradingCard;
    }
  }
}
