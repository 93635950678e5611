// Stands in for Google's AdMob (GoogleMobileAds.Api): where a banner stands.
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top,
        Bottom
    }
}
