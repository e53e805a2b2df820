// Stand-in for the ad service's banner: it works through a banner client that reaches no network.
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public class BannerView
	{
		private readonly IGoogleMobileAdsBannerClient _client;

		public event EventHandler<EventArgs> AdLoaded;
#pragma warning disable CS0067 // Nobody taps a banner that nothing shows: these are never raised.
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		public event EventHandler<EventArgs> AdOpened;
		public event EventHandler<EventArgs> AdClosing;
		public event EventHandler<EventArgs> AdClosed;
		public event EventHandler<EventArgs> AdLeftApplication;
#pragma warning restore CS0067

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			_client = new BannerClient();
			_client.CreateBannerView(adUnitId, adSize, position);
		}

		/// <summary>
		/// A loaded request raises AdLoaded.
		/// </summary>
		public void LoadAd(AdRequest request)
		{
			_client.LoadAd(request);
			AdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public void Show()
		{
			_client.ShowBannerView();
		}

		public void Hide()
		{
			_client.HideBannerView();
		}
	}
}
