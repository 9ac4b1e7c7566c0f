namespace GooglePlayGames.BasicApi
{
	/**
	 * The start of the leaderboard.
	 */
	public enum LeaderboardStart
	{
		/** Start the leaderboard near the top scores. */
		TopScores = 0x1,

		/** Start the leaderboard near the player. */
		PlayerCentered = 0x2,
	}
}
