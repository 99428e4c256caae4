/*
 * Records that a fight object's life was healed, carrying the change as a ValueModif. The message
 * constructor requires the object id in Int1 and the change in ValueModification1, which
 * ValueModif.From converts. The trading card, card instance and triggerer are copied only when
 * their has-flags are set. Nested triggered events are decoded through the factory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.OMG.Core;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
  public class LifeHealedEvent : GameEvent, WithConcernedFightObject
  {
    private int m_concernedFightObject;
    /// <summary>
    /// Settable after construction, unlike the readonly card and triggerer references below.
    /// </summary>
    private ValueModif m_value;
    private readonly int? m_relatedCardInstance;
    private readonly int? m_relatedTradingCard;
    private readonly int? m_triggerer;
    private IList<GameEvent> m_triggeredEvents;

    public int ConcernedFightObject
    {
      get { return m_concernedFightObject; }
      set { m_concernedFightObject = value; }
    }

    public ValueModif Value
    {
      get { return m_value; }
      set { m_value = value; }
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
      get { return GameEventData.Types.EventType.LIFE_HEALED; }
    }

    public LifeHealedEvent(GameEventData proto)
    {
      if (!proto.HasInt1)
        throw new ArgumentException("concernedFightObject should be set");
      m_concernedFightObject = proto.Int1;
      // Checked after Int1, so a message missing both reports the object id first.
      if (!proto.HasValueModification1)
        throw new ArgumentException("value should be set");
      m_value = ValueModif.From(proto.ValueModification1);
      if (proto.HasRelatedTradingCardId)
        m_relatedTradingCard = proto.RelatedTradingCardId;
      if (proto.HasRelatedCardInstance)
        m_relatedCardInstance = proto.RelatedCardInstance;
      if (proto.HasTriggerer)
        m_triggerer = proto.Triggerer;
      // The result is a new list, empty when the message has no nested events. The direct
      // constructor's default, by contrast, is null.
      m_triggeredEvents = proto.TriggeredEventsList.Select((e) => GameEventFactory.FromProto(e)).ToList();
    }

    /// <summary>
    /// Triggerer cannot be passed here and remains null.
    /// </summary>
    public LifeHealedEvent(int concernedFightObject, ValueModif value, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
    {
      m_concernedFightObject = concernedFightObject;
      m_value = value;
      m_triggeredEvents = triggeredEvents;
      m_relatedCardInstance = relatedCardInstance;
      m_relatedTradingCard = relatedTradingCard;
    }
  }
}
