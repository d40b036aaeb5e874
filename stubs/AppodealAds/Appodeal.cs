// Stand-in for the Appodeal ad SDK: no ad network here. initialize loads the ad types that its
// flags name, a rewarded video plays to its end at once, and a banner is only a shown flag.
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity.Common
{
    public interface IRewardedVideoAdListener
    {
        void onRewardedVideoLoaded();
        void onRewardedVideoFailedToLoad();
        void onRewardedVideoShown();
        void onRewardedVideoFinished(int amount, string name);
        void onRewardedVideoClosed(bool finished);
    }
}

namespace AppodealAds.Unity.Api
{
    public static class Appodeal
    {
        public const int INTERSTITIAL = 1;
        public const int BANNER = 4;
        public const int BANNER_TOP = 16;
        public const int REWARDED_VIDEO = 128;

        static int loaded;
        static IRewardedVideoAdListener rewardedListener;

        public static bool BannerShown { get; private set; }

        public static void initialize(string appKey, int adTypes) => loaded |= adTypes;

        public static void setRewardedVideoCallbacks(IRewardedVideoAdListener listener) => rewardedListener = listener;

        public static bool isLoaded(int adType) => (loaded & adType) == adType;

        public static bool show(int adTypes)
        {
            if ((adTypes & REWARDED_VIDEO) != 0 && isLoaded(REWARDED_VIDEO))
            {
                rewardedListener?.onRewardedVideoShown();
                rewardedListener?.onRewardedVideoFinished(0, "");
                rewardedListener?.onRewardedVideoClosed(true);
                return true;
            }
            if ((adTypes & (BANNER | BANNER_TOP)) != 0 && isLoaded(BANNER)) return BannerShown = true;
            return false;
        }

        public static void hide(int adTypes)
        {
            if ((adTypes & BANNER) != 0) BannerShown = false;
        }
    }
}
