// Stands in for Chartboost (ChartboostSDK). No network is reached: each call prints what
// Chartboost would have been asked.
namespace ChartboostSDK
{
    public static class Chartboost
    {
        public static void cacheInterstitial(CBLocation location)
        {
            UnityEngine.Debug.Log("Chartboost: cache interstitial at " + location);
        }

        public static void showInterstitial(CBLocation location)
        {
            UnityEngine.Debug.Log("Chartboost: show interstitial at " + location);
        }
    }
}
