/*
 * Reads a custom native ad's template ID and its named text and image assets, and reports clicks
 * and impressions.
 */
namespace GoogleMobileAds.Common
{
	using System.Collections.Generic;

	public interface ICustomNativeTemplateClient
	{
		string GetTemplateId();

		byte[] GetImageByteArray(string key);

		List<string> GetAvailableAssetNames();

		string GetText(string key);

		void PerformClick(string assetName);

		void RecordImpression();
	}
}
