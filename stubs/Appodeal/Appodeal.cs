// Stand-in of the Appodeal ad SDK: no network; an ad of a type set up at initialize is shown at once
// and calls its listener as a shown ad does.
using AppodealAds.Unity.Common;
using UnityEngine;

namespace AppodealAds.Unity.Api
{
    public static class Appodeal
    {
        public const int INTERSTITIAL = 1, BANNER = 2, BANNER_TOP = 4, REWARDED_VIDEO = 8;
        static int types;
        static IInterstitialAdListener interstitial;
        static IBannerAdListener banner;
        static IRewardedVideoAdListener rewardedVideo;

        public static void disableNetwork(string network)
        {
            Debug.Log("Appodeal: network " + network + " off");
        }

        public static void disableLocationPermissionCheck()
        {
        }

        public static void initialize(string appKey, int adTypes)
        {
            types = adTypes;
        }

        public static void setInterstitialCallbacks(IInterstitialAdListener listener)
        {
            interstitial = listener;
        }

        public static void setBannerCallbacks(IBannerAdListener listener)
        {
            banner = listener;
        }

        public static void setRewardedVideoCallbacks(IRewardedVideoAdListener listener)
        {
            rewardedVideo = listener;
        }

        /// <summary>
        /// Here the callbacks fire synchronously inside show, shown and then closed or finished,
        /// with nothing loaded. The SDK instead displays the ad and reports to the listener later.
        /// </summary>
        public static bool show(int adType)
        {
            if ((adType & INTERSTITIAL) != 0 && (types & INTERSTITIAL) != 0)
            {
                interstitial?.onInterstitialShown();
                interstitial?.onInterstitialClosed();
                return true;
            }
            if ((adType & (BANNER | BANNER_TOP)) != 0 && (types & BANNER) != 0)
            {
                banner?.onBannerShown();
                return true;
            }
            if ((adType & REWARDED_VIDEO) != 0 && (types & REWARDED_VIDEO) != 0)
            {
                rewardedVideo?.onRewardedVideoShown();
                rewardedVideo?.onRewardedVideoFinished(1, "reward");
                rewardedVideo?.onRewardedVideoClosed(true);
                return true;
            }
            return false;
        }

        public static void hide(int adType)
        {
            Debug.Log("Appodeal: banner hidden");
        }
    }
}
