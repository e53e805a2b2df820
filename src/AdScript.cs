using System;
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;

/// <summary>
/// Banner lifecycle wrapper: the banner is created and requested on start, then kept hidden until
/// ShowAd is called.
/// </summary>
public class AdScript : MonoBehaviour
{
	private BannerView _bannerView;

	private string _adUnitID = "YOUR_AD_UNIT_ID";

	private void Start()
	{
		// Create a 320x50 banner at the bottom of the screen.
		_bannerView = new BannerView(_adUnitID, AdSize.Banner, AdPosition.Bottom);
		
		// Called when an ad request has successfully loaded.
		_bannerView.AdLoaded += HandleAdLoaded;
		// Called when an ad request failed to load.
		_bannerView.AdFailedToLoad += HandleAdFailedToLoad;
		// Called when an ad is clicked.
		_bannerView.AdOpened += HandleAdOpened;
		// Called when the user is about to return to the application after clicking the ad.
		_bannerView.AdClosing += HandleAdClosing;
		// Called when the user returned from the app after an ad click.
		_bannerView.AdClosed += HandleAdClosed;
		// Called when the ad click caused the user to leave the application.
		_bannerView.AdLeftApplication += HandleAdLeftApplication;

		// The ad is requested before hiding so it can load in the background; Show and Hide only
		// toggle visibility of the same BannerView.
		_bannerView.LoadAd(createAdRequest());
		_bannerView.Hide();
	}

	// Returns an ad request.
	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder().Build();
	}
	
	public void HandleAdLoaded(object sender, EventArgs args)
	{
		print("HandleAdLoaded event received.");
	}
	
	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleFailedToReceiveAd event received with message: "
		      + args.Message);
	}
	
	public void HandleAdOpened(object sender, EventArgs args)
	{
		print("HandleAdOpened event received");
	}
	
	void HandleAdClosing(object sender, EventArgs args)
	{
		print("HandleAdClosing event received");
	}

	public void HandleAdClosed(object sender, EventArgs args)
	{
		print("HandleAdClosed event received");
	}

	public void HandleAdLeftApplication(object sender, EventArgs args)
	{
		print("HandleAdLeftApplication event received");
	}

	/// <summary>
	/// The interstitial handlers below are never subscribed here; only the banner events above are
	/// wired.
	/// </summary>
	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		print("HandleInterstitialLoaded event received.");
	}
	
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleInterstitialFailedToLoad event received with message: "
		      + args.Message);
	}
	
	public void HandleInterstitialOpened(object sender, EventArgs args)
	{
		print("HandleInterstitialOpened event received");
	}
	
	void HandleInterstitialClosing(object sender, EventArgs args)
	{
		print("HandleInterstitialClosing event received");
	}
	
	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		print("HandleInterstitialClosed event received");
	}
	
	public void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		print("HandleInterstitialLeftApplication event received");
	}

	/// <summary>
	/// Requires Start to have run first, since _bannerView is only assigned there.
	/// </summary>
	public void ShowAd(){
		_bannerView.Show();
	}

	public void HideAd(){
		_bannerView.Hide();
	}
}
