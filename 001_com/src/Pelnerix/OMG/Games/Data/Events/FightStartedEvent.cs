/*
 * Records the start of a fight between an attacker and a defender, both integer ids, with a flag
 * for simultaneous attacks. Optional card and triggerer references are copied from the message
 * only when present. Nested triggered events are decoded recursively through the factory, in the
 * same shape the other event classes here use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
  public class FightStartedEvent : GameEvent, WithAttackerDefender
  {
    private int m_attacker;
    private int m_defender;
    private bool m_simultaneousAttacks;
    private readonly int? m_relatedCardInstance;
    private readonly int? m_relatedTradingCard;
    private readonly int? m_triggerer;
    private IList<GameEvent> m_triggeredEvents;

    public int Attacker
    {
      get { return m_attacker; }
      set { m_attacker = value; }
    }

    public int Defender
    {
      get { return m_defender; }
      set { m_defender = value; }
    }

    public bool SimultaneousAttacks
    {
      get { return m_simultaneousAttacks; }
      set { m_simultaneousAttacks = value; }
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

    /// <summary>
    /// Fixed per class. GameEventFactory.FromProto sends FIGHT_STARTED messages to the proto
    /// constructor below, so the two must agree.
    /// </summary>
    public GameEventData.Types.EventType EventType
    {
      get { return GameEventData.Types.EventType.FIGHT_STARTED; }
    }

    public FightStartedEvent(GameEventData proto)
    {
      // Generic slots carry this event's fields: Int1 is the attacker, Int2 the defender and Bool1
      // the flag. A message with Int1 = 3, Int2 = 7 and Bool1 = false yields attacker 3 and
      // defender 7, not simultaneous.
      if (!proto.HasInt1)
        throw new ArgumentException("attacker should be set");
      m_attacker = proto.Int1;
      if (!proto.HasInt2)
        throw new ArgumentException("defender should be set");
      m_defender = proto.Int2;
      if (!proto.HasBool1)
        throw new ArgumentException("simultaneousAttacks should be set");
      m_simultaneousAttacks = proto.Bool1;
      if (proto.HasRelatedTradingCardId)
        m_relatedTradingCard = proto.RelatedTradingCardId;
      if (proto.HasRelatedCardInstance)
        m_relatedCardInstance = proto.RelatedCardInstance;
      if (proto.HasTriggerer)
        m_triggerer = proto.Triggerer;
      m_triggeredEvents = proto.TriggeredEventsList.Select((e) => GameEventFactory.FromProto(e)).ToList();
    }

    /// <summary>
    /// Triggerer is not a parameter and stays null. triggeredEvents defaults to null rather than an
    /// empty list, which HasTriggeredEvents accounts for.
    /// </summary>
    public FightStartedEvent(int attacker, int defender, bool simultaneousAttacks, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
    {
      m_attacker = attacker;
      m_defender = defender;
      m_simultaneousAttacks = simultaneousAttacks;
      m_triggeredEvents = triggeredEvents;
      m_relatedCardInstance = relatedCardInstance;
      m_relatedTradingCard = relatedTradingCard;
    }
  }
}
