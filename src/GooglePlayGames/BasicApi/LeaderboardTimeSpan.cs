namespace GooglePlayGames.BasicApi
{
	/**
	 * The timespan of the leaderboard.
	 */
	public enum LeaderboardTimeSpan
	{
		/** Daily timespan. */
		Daily = 0x1,

		/** Weekly timespan. */
		Weekly = 0x2,

		/** All time timespan. */
		AllTime = 0x3,
	}
}
