/*
 * Reports whether an event's triggered events list is both non-null and non-empty.
 */
using System.Linq;

namespace Pelnerix.OMG.Games.Data.Events
{
  public static class GameEventExt
  {
    public static bool HasTriggeredEvents(this GameEvent evt)
    {
      return evt.TriggeredEvents != null && evt.TriggeredEvents.Any();
    }
  }
}
