/*
 * Contract for a platform banner: create a view for an ad unit, load a request, then show, hide or
 * destroy it.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    interface IGoogleMobileAdsBannerClient
    {
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
        void LoadAd(AdRequest request);
        void ShowBannerView();
        void HideBannerView();
        void DestroyBannerView();
    }
}
