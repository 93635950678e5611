// Stands in for Google's AdMob (GoogleMobileAds.Api): a full-screen ad. No network is reached:
// each call prints what AdMob would have been asked.
namespace GoogleMobileAds.Api
{
    public class InterstitialAd
    {
        readonly string id;

        public InterstitialAd(string adUnitId)
        {
            id = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            UnityEngine.Debug.Log("AdMob: load interstitial " + id + " (for children: " + request.forChildren + ")");
        }

        public void Show()
        {
            UnityEngine.Debug.Log("AdMob: show interstitial " + id);
        }
    }
}
