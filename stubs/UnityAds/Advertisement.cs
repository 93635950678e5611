// Stands in for Unity Ads (UnityEngine.Advertisements). No network is reached, so no ad is ever
// ready; each call prints what Unity Ads would have been asked.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isSupported { get { return true; } }

        public static void Initialize(string gameId)
        {
            Debug.Log("Unity Ads: initialize " + gameId);
        }

        public static bool IsReady()
        {
            Debug.Log("Unity Ads: is an ad ready? no");
            return false;
        }

        public static void Show()
        {
            Debug.Log("Unity Ads: show");
        }
    }
}
