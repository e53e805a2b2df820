// Stand-in for the ad service's request, made by its builder.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		private AdRequest()
		{
		}

		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}
}
