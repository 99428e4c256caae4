/*
 * Game event with no required fields that carries optional card references, an optional triggerer
 * and nested events, built from a GameEventData message or from values. EventType reports
 * TAG_PLAYED_BY_HUMAN.
 */
using static Pelnerix.OMG.Games.Events;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

namespace Pelnerix.OMG.Games.Data.Events
{
public class TagPlayedByHumanEvent : GameEvent
{
    public int? RelatedCardInstance
    {
        get
        {
            return m_relatedCardInstance;
        }
    }

    public int? RelatedTradingCard
    {
        get
        {
            return m_relatedTradingCard;
        }
    }

    public int? Triggerer
    {
        get
        {
            return m_triggerer;
        }
    }

    public IList<GameEvent> TriggeredEvents
    {
        get
        {
            return m_triggeredEvents;
        }
        set
        {
            m_triggeredEvents = value;
        }
    }

    public GameEventData.Types.EventType EventType => GameEventData.Types.EventType.TAG_PLAYED_BY_HUMAN;

    /// <summary>
    /// Every field is optional, so nothing here throws on absence. Unset nullable ids become null,
    /// which keeps them distinct from an id of 0.
    /// </summary>
    public TagPlayedByHumanEvent(GameEventData proto)
    {
        if (proto.HasRelatedTradingCardId)
        {
            m_relatedTradingCard = proto.RelatedTradingCardId;
        }
        else
        {
            m_relatedTradingCard = default;
        }
        if (proto.HasRelatedCardInstance)
        {
            m_relatedCardInstance = proto.RelatedCardInstance;
        }
        else
        {
            m_relatedCardInstance = default;
        }
        if (proto.HasTriggerer)
        {
            m_triggerer = proto.Triggerer;
        }
        else
        {
            m_triggerer = default;
        }
        // The nested events are converted into a fresh list at construction, so an exception from
        // a nested conversion surfaces here.
        m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
    }

    /// <summary>
    /// Direct construction leaves Triggerer null, and leaves TriggeredEvents null when no list is
    /// passed.
    /// </summary>
    public TagPlayedByHumanEvent(
        IList<GameEvent> triggeredEvents = null,
        int? relatedCardInstance = default,
        int? relatedTradingCard = default)
    {
        m_triggeredEvents = triggeredEvents;
        m_relatedCardInstance = relatedCardInstance;
        m_relatedTradingCard = relatedTradingCard;
    }



    private readonly int? m_relatedCardInstance;
    private readonly int? m_relatedTradingCard;
    private readonly int? m_triggerer;
    private IList<GameEvent> m_triggeredEvents;
}
}
