using System;
using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Shows interstitial and rewarded video ads. A rewarded video that pays out raises
/// VideoAdFinishEvent with its type, and the screens listening to it credit the coins.
/// </summary>
public class AdManager : MonoBehaviour
{
    public static event Action<VideoAdType> VideoAdFinishEvent;

    private static AdManager _instance;
    public static AdManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<AdManager>();
            }
            return _instance;
        }
    }

    private void Awake()
    {
        if (_instance)
        {
            Destroy(gameObject);
        }
        else
        {
            _instance = this;
        }
        DontDestroyOnLoad(gameObject);
    }

    // Shown at level start and on Start over.
    public void ShowVideoAd()
    {
        new InterstitialAd().Show();
    }

    public void ShowInterstitialAdLevelFailed()
    {
        new InterstitialAd().Show();
    }

    public void ShowRewardAd(VideoAdType videoAdType)
    {
        RewardedAd rewardedAd = new RewardedAd();
        rewardedAd.OnUserEarnedReward += (sender, args) =>
        {
            if (VideoAdFinishEvent != null)
            {
                VideoAdFinishEvent(videoAdType);
            }
        };
        rewardedAd.Show();
    }
}
