// Stand-in for the ad service's failed-load event data.
using System;

namespace GoogleMobileAds.Api
{
	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message;
	}
}
