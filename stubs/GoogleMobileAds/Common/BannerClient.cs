// Stand-in for the ad service's platform banner: it prints what the banner does and reaches no network.
using UnityEngine;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	internal class BannerClient : IGoogleMobileAdsBannerClient
	{
		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			Debug.Log("[ad] banner " + adUnitId + " " + adSize.Width + "x" + adSize.Height + " at the " + position);
		}

		public void LoadAd(AdRequest request)
		{
			Debug.Log("[ad] banner loaded");
		}

		public void ShowBannerView()
		{
			Debug.Log("[ad] banner shown");
		}

		public void HideBannerView()
		{
			Debug.Log("[ad] banner hidden");
		}

		public void DestroyBannerView()
		{
			Debug.Log("[ad] banner destroyed");
		}
	}
}
