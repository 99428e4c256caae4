/*
 * Game event that carries a fighter and an emote id, built from a GameEventData message or
 * directly from values. When read from a message, Int1 becomes the fighter and Int2 the emote id.
 * The card references and the triggerer are copied only if their presence flags are set, and every
 * nested event is converted with GameEventFactory.FromProto. EventType reports RUN_EMOTE
 * regardless of content.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using com.pelnerix.omg.data;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{

public class RunEmoteEvent : GameEvent, WithConcernedFighter
{
    public int ConcernedFighter
    {
        get
        {
            return m_concernedFighter;
        }
        set
        {
            m_concernedFighter = value;
        }
    }

    public int EmoteId
    {
        get
        {
            return m_emoteId;
        }
        set
        {
            m_emoteId = value;
        }
    }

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

    public GameEventData.Types.EventType EventType => GameEventData.Types.EventType.RUN_EMOTE;

    /// <summary>
    /// The two required slots are checked in order, fighter then emote id, and a missing one throws
    /// ArgumentException.
    /// </summary>
    public RunEmoteEvent(GameEventData proto)
    {
        if (!proto.HasInt1)
        {
            throw new ArgumentException("concernedFighter should be set");
        }
        m_concernedFighter = proto.Int1;
        if (!proto.HasInt2)
        {
            throw new ArgumentException("emoteId should be set");
        }
        m_emoteId = proto.Int2;
        // When the presence flag is false, the nullable field is left null, so readers can tell
        // "not sent" apart from an id of 0.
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
        // The nested events are materialised into a new list here, so a conversion error inside
        // any of them propagates out of this constructor.
        m_triggeredEvents = proto.TriggeredEventsList.Select(e => GameEventFactory.FromProto(e)).ToList();
    }

    /// <summary>
    /// Triggerer is never assigned on this path and stays null. TriggeredEvents stays null when the
    /// argument is omitted.
    /// </summary>
    public RunEmoteEvent(
        int concernedFighter,
        int emoteId,
        IList<GameEvent> triggeredEvents = null,
        int? relatedCardInstance = default,
        int? relatedTradingCard = default)
    {
        m_concernedFighter = concernedFighter;
        m_emoteId = emoteId;
        m_triggeredEvents = triggeredEvents;
        m_relatedCardInstance = relatedCardInstance;
        m_relatedTradingCard = relatedTradingCard;
    }



    private int m_concernedFighter;
    private int m_emoteId;
    private readonly int? m_relatedCardInstance;
    private readonly int? m_relatedTradingCard;
    private readonly int? m_triggerer;
    private IList<GameEvent> m_triggeredEvents;
}
}
