// Stands in for Google's AdMob (GoogleMobileAds.Api): an ad's size. No network is reached.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize("SmartBanner");

        readonly string name;

        AdSize(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
