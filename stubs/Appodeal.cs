// Stand-in for the Appodeal ads SDK: no ad network here, so an interstitial never loads,
// and a shown banner is only remembered.
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity.Common
{
    public interface IInterstitialAdListener
    {
        void onInterstitialLoaded();
        void onInterstitialFailedToLoad();
        void onInterstitialShown();
        void onInterstitialClosed();
        void onInterstitialClicked();
    }
}

namespace AppodealAds.Unity.Api
{
    public static class Appodeal
    {
        const int INTERSTITIAL = 1, BANNER = 8;
        static IInterstitialAdListener interstitialListener;
        public static bool bannerShown { get; private set; }

        public static void setInterstitialCallbacks(IInterstitialAdListener listener) => interstitialListener = listener;

        public static void disableLocationPermissionCheck()
        {
        }

        public static void initialize(string appKey, int adTypes)
        {
            // The failure is reported synchronously, inside initialize; the real SDK reports load
            // results later, once its request ends.
            if ((adTypes & INTERSTITIAL) != 0)
                interstitialListener.onInterstitialFailedToLoad();
        }

        public static void show(int adTypes) => bannerShown |= (adTypes & BANNER) != 0;
        public static void hide(int adTypes) => bannerShown &= (adTypes & BANNER) == 0;
    }
}
