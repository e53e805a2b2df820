/*
 * The screen edge a banner is placed on, either top or bottom.
 */
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top,
        Bottom
    }
}
