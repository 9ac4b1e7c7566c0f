/*
 * Delegate that reports a progress value for an ID and answers through a bool callback.
 */
namespace GooglePlayGames
{
	using System;
	using GooglePlayGames.OurUtils;
	using GooglePlayGames.BasicApi;

	internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
