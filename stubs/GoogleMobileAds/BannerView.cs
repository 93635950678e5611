// Stands in for Google's AdMob (GoogleMobileAds.Api): a banner. No network is reached: each call
// prints what AdMob would have been asked.
namespace GoogleMobileAds.Api
{
    public class BannerView
    {
        readonly string id;
        readonly AdSize size;
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            id = adUnitId;
            size = adSize;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            UnityEngine.Debug.Log("AdMob: load banner " + id + " (" + size + ", " + position + ", for children: " + request.forChildren + ")");
        }

        public void Show()
        {
            UnityEngine.Debug.Log("AdMob: show banner " + id + " (" + position + ")");
        }

        public void Hide()
        {
            UnityEngine.Debug.Log("AdMob: hide banner " + id);
        }
    }
}
