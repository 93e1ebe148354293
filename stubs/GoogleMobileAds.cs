// Stand-in for the Google Mobile Ads Unity plugin's client types that GoogleMobileAdsClientFactory
// names: no ad service behind them.
namespace GoogleMobileAds.Common
{
    public interface IAdListener { }
    public interface IGoogleMobileAdsBannerClient { }
    public interface IGoogleMobileAdsInterstitialClient { }
}

namespace GoogleMobileAds.Android
{
    using GoogleMobileAds.Common;

    public class AndroidBannerClient : IGoogleMobileAdsBannerClient
    {
        public AndroidBannerClient(IAdListener listener) { }
    }

    public class AndroidInterstitialClient : IGoogleMobileAdsInterstitialClient
    {
        public AndroidInterstitialClient(IAdListener listener) { }
    }
}
