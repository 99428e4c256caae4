using System.Collections.Generic;
namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// The Events API. Exposes the ability to retrieve Event
    /// objects and increment them. Game events are client-driven counters that represent events that happen within the 
    /// game, such as the number of zombies the player slays, or the number of times he jumps off the Sydney Opera House.
    /// They are used for displaying quest progress, for leaderboards that reflect counts of events, or other custom
    /// features created by the game. Events can be incremented immediately or while the game is offline; the events system
    /// will automatically upload changes to the server.
    /// Events are read-only on the client.The events available for your game are registered and configured in the Play
    /// Games Developer console.
    /// 
    /// If applying increments while offline, events are synchronized to the server during the next sign-in.
    /// Upon synchronization, the server ensures that increments are not double counted and the value of a counter
    /// reflects all of the activity the player performed, regardless of whether the game was affected by interruptions
    /// in network connectivity.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Loads the current status of all events visible in the calling application.
        /// </summary>
        /// <param name="source">Where to load events from.</param>
        /// <param name="callback">Called when results are available (maybe asynchronously).</param>
        void FetchAllEvents(DataSource source, System.Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Loads the current status of a single event defined by the game and designated by the event id.
        /// </summary>
        /// <returns>The event.</returns>
        /// <param name="source">Where to load events from.</param>
        /// <param name="eventId">Event identifier.</param>
        /// <param name="callback">Called when result is available (maybe asynchronously).</param>
        void FetchEvent(DataSource source, string eventId, System.Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments the specified event. You must make any necessary determinations about 
        /// whether a particular event should be incremented.
        /// </summary>
        /// <param name="eventId">The ID of the event to increment. Note that this must be the event's ID, not its alias.</param>
        /// <param name="stepsToIncrement">The number of steps to increment by. Note that this must be a positive value.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
