/*
 * Supplies the banner and interstitial ad clients. Each call returns a new Android client that
 * wraps the given listener, whatever the platform.
 */
using GoogleMobileAds.Android;
using GoogleMobileAds.Common;

namespace GoogleMobileAds
{
    class GoogleMobileAdsClientFactory
    {
        internal static IGoogleMobileAdsBannerClient GetGoogleMobileAdsBannerClient(IAdListener listener)
        {
            return new AndroidBannerClient(listener);
        }

        internal static IGoogleMobileAdsInterstitialClient GetGoogleMobileAdsInterstitialClient(IAdListener listener)
        {
            return new AndroidInterstitialClient(listener);
        }
    }
}
