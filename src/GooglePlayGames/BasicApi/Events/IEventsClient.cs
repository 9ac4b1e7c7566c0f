namespace GooglePlayGames.BasicApi.Events
{
	using System;
	using System.Collections.Generic;

	/**
	 * Interface for events.
	 * Events are used to track an aggregate count of the number of times the
	 * player has done something in the game. For example, you might have
	 * “Jump N times” for a platform game, or “defeat the boss” for an RPG.
	 * Events generally encourage repeated game actions, so, unlike
	 * achievements, they cannot be unlocked. Instead, events track the
	 * aggregate number of times your players have done particular actions,
	 * which allows you to visualize player behavior in the Google Play
	 * Developer Console. Like achievements, events are defined on the list of
	 * resources for your game, and have a unique ID string that you can use to
	 * identify them in the code. Increments to events are submitted to Google
	 * Play through the API, and are summed into the player's total aggregate
	 * count for that event. Your app specifies how much to advance an event
	 * in each increment.Events have the following attributes: Name Unique
	 * identifier Icon Visibility setting (revealed or hidden) Description
	 * Incremental events are useful when arbitrary bursts of gameplay can
	 * create different numbers of events that need to be collected
	 */
	public interface IEventsClient
	{
		/**
		 * Fetches the events from the game server and optionally caches it
		 * locally.
		 */
		void FetchAllEvents(DataSource source, Action<ResponseStatus, List<IEvent>> callback);

		/**
		 * Returns the event with the given ID, which is cached if available.
		 */
		void FetchEvent(DataSource source, string eventId, Action<ResponseStatus, IEvent> callback);

		/**
		 * Increments an event for the currently logged in user.
		 */
		void IncrementEvent(string eventId, uint stepsToIncrement);
	}
}
