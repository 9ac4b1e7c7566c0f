namespace GooglePlayGames.BasicApi
{
	/**
     * The leaderboard collection.
     */
	public enum LeaderboardCollection
	{
		/** Public leaderboards */
		Public = 0x1,

		/** Social leaderboards */
		Social = 0x2,
	}
}
