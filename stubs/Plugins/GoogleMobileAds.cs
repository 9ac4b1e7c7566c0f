// Stand-in for the Google Mobile Ads plug-in: no ad network here, so showing an ad prints one
// line, and a rewarded video closes at once with its reward earned.
using System;

namespace GoogleMobileAds.Api
{
    public class InterstitialAd
    {
        public void Show()
        {
            Console.WriteLine("[ad] interstitial");
        }
    }

    public class RewardedAd
    {
        public event EventHandler<EventArgs> OnUserEarnedReward;

        public void Show()
        {
            Console.WriteLine("[ad] rewarded video");
            if (OnUserEarnedReward != null)
            {
                OnUserEarnedReward(this, EventArgs.Empty);
            }
        }
    }

    // Named by the plug-in's interfaces in src/; nothing calls a member of them.
    public class AdRequest
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
