namespace GooglePlayGames.BasicApi
{
	/**
	 * VideoCaptureOverlayState describes the current state of an active in-app video capture overlay. Since the
	 * overlay can display and capture video asynchronously these state changes will happen at different times based on
	 * the device state and user interaction.
	 */
	public enum VideoCaptureOverlayState
	{
		/** The preferred state is unknown or has not been set */
		Unknown = -1,

		/** Overlay is visible and ready to accept input. */
		Shown = 1,

		/**
		 * Capture has started (only sent when video is actually being captured and not buffered) alert users that their
		 * video is being captured and isn't buffered.
		 */
		Started = 2,

		/** Capture has finished and the video is ready. */
		Stopped = 3,

		/** The user exited the overlay. */
		Dismissed = 4,
	}
}
