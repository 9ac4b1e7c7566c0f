namespace GooglePlayGames.BasicApi
{
	/**
	 * Specifies where the data comes from.
	 */
	public enum DataSource
	{
		/**
		 * Indicates that Google Play games services should return
		 * the most recent cached value, or if not available, wait
		 * on a network request.
		 */
		ReadCacheOrNetwork = 0x0,

		/**Indicates that Google Play games services should not use a cached value, and should force a network refresh
		 * for the most recent value.
		 */
		ReadNetworkOnly = 0x1,
	}
}
