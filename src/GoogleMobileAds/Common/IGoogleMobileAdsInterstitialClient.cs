/*
 * Contract for a platform interstitial: create it for an ad unit, load a request, report whether
 * it is loaded, then show or destroy it.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);
        void LoadAd(AdRequest request);
        bool IsLoaded();
        void ShowInterstitial();
        void DestroyInterstitial();
    }
}
