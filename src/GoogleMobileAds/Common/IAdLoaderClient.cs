/*
 * LoadAd takes a request, and the outcome comes back through either the failure event or the
 * custom-template-loaded event.
 */
namespace GoogleMobileAds.Common
{
	using System;
	using GoogleMobileAds.Api;

	public interface IAdLoaderClient
	{
		event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

		void LoadAd(AdRequest request);
	}
}
