/*
 * Common contract for game events: a fixed event type, optional related card and triggerer ids,
 * and a replaceable list of the events it triggered.
 */
using static Pelnerix.OMG.Games.Events;
using System.Collections.Generic;

namespace Pelnerix.OMG.Games.Data.Events
{
    public interface GameEvent
    {
        IList<GameEvent> TriggeredEvents { get; set; }

        GameEventData.Types.EventType EventType { get; }
        int? RelatedCardInstance { get; }
        int? RelatedTradingCard { get; }
        int? Triggerer { get; }
    }
}
