// Stand-in for the ad service's banner sizes.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);

		public readonly int Width;
		public readonly int Height;

		public AdSize(int width, int height)
		{
			Width = width;
			Height = height;
		}
	}
}
