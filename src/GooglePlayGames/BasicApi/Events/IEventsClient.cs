namespace GooglePlayGames.BasicApi.Events
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// This component allows games to display player-specific analytical data in the service UI.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Retrieves a list of all events.
        /// </summary>
        /// <param name="source">
        /// A <see cref="DataSource"/> for this operation.
        /// </param>
        /// <param name="callback">
        /// A callback to invoke when the data has been retrieved. Data will be null on a failed read.
        /// </param>
        void FetchAllEvents(DataSource source,
            Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Fetches a single event.
        /// </summary>
        /// <param name="source">
        /// A <see cref="DataSource"/> for this operation.
        /// </param>
        /// <param name="eventId">
        /// The event id to load.
        /// </param>
        /// <param name="callback">
        /// A callback to invoke when the data has been retrieved. Data will be null if the event is
        /// not found.
        /// </param>
        void FetchEvent(DataSource source,
            string eventId, Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments the given event. Note this does not persist immediately.
        /// </summary>
        /// <param name="eventId">The Event identifier to increment</param>
        /// <param name="stepsToIncrement">The amount to increment the event by</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
