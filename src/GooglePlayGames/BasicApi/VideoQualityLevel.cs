namespace GooglePlayGames.BasicApi
{
	/**
	 * Quality levels of video recordings. The actual resolution and quality adapt based on Device and platform capability.
	 */
	public enum VideoQualityLevel
	{
		/** Indicates that a specific video quality level was not yet indicated. */
		Unknown = -1,

		/** Standard Definition (SD) video capture. */
		SD = 0x0,

		/** High Definition (HD) video capture. */
		HD = 0x1,

		/** Extended High Definition (XHD) video capture. */
		XHD = 0x2,

		/** Full High Definition (FullHD) video capture. */
		FullHD = 0x3,
	}
}
