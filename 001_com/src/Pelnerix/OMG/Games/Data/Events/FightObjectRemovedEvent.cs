/*
 * Records the removal of a fight object, identified by an integer id, with a Killed flag. It also
 * holds optional references to a card instance, a trading card and a triggerer, plus the events
 * that followed. It is built either from a GameEventData message or directly from values in game
 * code. On the message path, each nested triggered event is decoded in turn through
 * GameEventFactory.FromProto.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
  public class FightObjectRemovedEvent : GameEvent, WithConcernedFightObject
  {
    private int m_concernedFightObject;
    private bool m_killed;
    /// <summary>
    /// Readonly and set only by a constructor. Stays null when the message lacks the matching
    /// field.
    /// </summary>
    private readonly int? m_relatedCardInstance;
    private readonly int? m_relatedTradingCard;
    private readonly int? m_triggerer;
    private IList<GameEvent> m_triggeredEvents;

    public int ConcernedFightObject
    {
      get { return m_concernedFightObject; }
      set { m_concernedFightObject = value; }
    }

    public bool Killed
    {
      get { return m_killed; }
      set { m_killed = value; }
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
      get { return GameEventData.Types.EventType.FIGHT_OBJECT_REMOVED; }
    }

    public FightObjectRemovedEvent(GameEventData proto)
    {
      // Required fields are checked in order, so the first missing one decides which
      // ArgumentException message is thrown.
      if (!proto.HasInt1)
        throw new ArgumentException("concernedFightObject should be set");
      m_concernedFightObject = proto.Int1;
      if (!proto.HasBool1)
        throw new ArgumentException("killed should be set");
      m_killed = proto.Bool1;
      if (proto.HasRelatedTradingCardId)
        m_relatedTradingCard = proto.RelatedTradingCardId;
      if (proto.HasRelatedCardInstance)
        m_relatedCardInstance = proto.RelatedCardInstance;
      if (proto.HasTriggerer)
        m_triggerer = proto.Triggerer;
      // Decoding recurses, so a nested event whose type the factory does not handle makes this
      // constructor throw as well.
      m_triggeredEvents = proto.TriggeredEventsList.Select((e) => GameEventFactory.FromProto(e)).ToList();
    }

    /// <summary>
    /// triggeredEvents may stay null here. There is no triggerer parameter, so Triggerer is always
    /// null for events built this way.
    /// </summary>
    public FightObjectRemovedEvent(int concernedFightObject, bool killed, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
    {
      m_concernedFightObject = concernedFightObject;
      m_killed = killed;
      m_triggeredEvents = triggeredEvents;
      m_relatedCardInstance = relatedCardInstance;
      m_relatedTradingCard = relatedTradingCard;
    }
  }
}
