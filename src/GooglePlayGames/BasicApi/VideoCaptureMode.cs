namespace GooglePlayGames.BasicApi
{
	/**
	 * VideoCaptureMode controls which types of video captures are done. Some capturemodes may not be available for
	 * use if they are not included in the list of available capturemodes.
	 */
	public enum VideoCaptureMode
	{
		/** Preferred capturemode is unknown / has not been set */
		Unknown = -1,
		/**
		 * Files are recorded on disk. At the end of a recording you can use the <code>mediaUri</code> to retrieve
		 * the file.
		 */
		File = 0x00,

		/**
		 * The {@link VideoCaptureState#getRawStreamData()} method can be used to access a raw data stream of the
		 * video data.
		 */
		Stream = 0x01,
	}
}
