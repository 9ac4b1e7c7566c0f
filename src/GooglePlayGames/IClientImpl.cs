/*
 * Internal interface that each Play Games platform implementation fills in. Callers use it to turn
 * a client configuration into a platform configuration, to create a token client, and to act on a
 * native API client pointer: player stats come back by callback, and popup gravity is set
 * directly.
 */
namespace GooglePlayGames
{
	using GooglePlayGames.BasicApi;
	using UnityEngineVideoCaptureOverlayState = GooglePlayGames.BasicApi.VideoCaptureOverlayState;
	using System;
	using GooglePlayGames.BasicApi.Multiplayer;
	using GooglePlayGames.BasicApi.SavedGame;
	using GooglePlayGames.Native.Cwrapper;
	using GooglePlayGames.OurUtils;
	using UnityEngine;
	using GooglePlayGames.Native.PInvoke;

	/// <summary>
	/// Internal interface for the various implementations of
	/// the Play Games Platform.
	/// </summary>
	internal interface IClientImpl
	{
		PlatformConfiguration CreatePlatformConfiguration(
			PlayGamesClientConfiguration clientConfig);

		TokenClient CreateTokenClient(bool reset);

		void GetPlayerStats(
			IntPtr apiClientPtr,
			Action<CommonStatusCodes, PlayerStats> callback);

		void SetGravityForPopups(IntPtr apiClient, Gravity gravity);
	}
}
