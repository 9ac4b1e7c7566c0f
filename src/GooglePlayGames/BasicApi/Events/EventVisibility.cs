namespace GooglePlayGames.BasicApi.Events
{
	/**
   * Describes the eventVisibility of GPGS event.
   */
	public enum EventVisibility
	{
		/// <summary>
		/// Values start at 1, so a default value of 0 matches neither member.
		/// </summary>
		Hidden = 1,
		Revealed = 2,
	}
}
