namespace GooglePlayGames.BasicApi
{
	/**
	 * Gravity indicates the desired location of any user interface elements
	 * pops ups or alerts.
	 */
	public enum Gravity // More from the Android Gravity enum
	{
		/**
		 * Defines the gravity for an overlay including status and navigation bar.
		 */
		TOP = 0x30,

		/**
		 * Push object to the bottom of its container, not changing its size.
		 */
		BOTTOM = 0x50,

		/**
		 * Push object to the left of its container, not changing its size.
		 */
		LEFT = 0x3,

		/**
		 * Push object to the right of its container, not changing its size.
		 */
		RIGHT = 0x05,

		/**
		 * Place object in the horizontal center of its container, not changing
		 * its size.
		 */
		CENTER_HORIZONTAL = 0x01,
	}
}
