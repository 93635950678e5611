using UnityEngine;
using System;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using ChartboostSDK; 


public class TsAdsManager : MonoBehaviour
{
    #region GOOGLE ADD

	#region BANNER VARIABLES
    [Header("Google Ad Id's")]
    public string PSBannerID = string.Empty;
    [Space(8)]
    public string PSInterstitialID = string.Empty;
    [Space(8)]
    public string PSUnityID = string.Empty; 
    [Space(20)]
    public AMPosition BannerPosition = AMPosition.Default;
    [Space(20)]
    public AccountName GameAccount = AccountName.Default;
    [Space(20)]
    public string GooglePackage = string.Empty; 

    public bool IOSBannerTest = false;
    [Header("Apple Ad Id's")]
    [Space(8)]
    public string APBannerID = string.Empty;
    [Space(8)]
    public string APInterstitialID = string.Empty;
    [Space(8)]
    public string APUnityID = string.Empty; 
    [Space(8)]
    public string AppleURL = string.Empty; 
    
   
    static string AMBannerLoc = null;
    static string AMInterstitialLoc = null;
    static string AndroidUnityIDLoc = null;
    static string IOSUnityIDLoc = null;
   static string AppleUrlLoc = null;
    static string BannerPosLoc = null;
    static string GooglePackageLoc = null;
    static string AccountNameLoc = null;
    static bool BannerTestLoc = false;
	#endregion

    #region FIRSTTIME AND START FUNCTION

    public static bool   FirstTimeFlag = false;

    // Use this for initialization
    void Start()
    {
        if (FirstTimeFlag == false)
        {
            FirstTimeFlag = true;
            BannerPosLoc = BannerPosition.ToString();
            AccountNameLoc = GameAccount.ToString();

            AMBannerLoc = PSBannerID;
            AMInterstitialLoc = PSInterstitialID;
            AndroidUnityIDLoc = PSUnityID;

            GooglePackageLoc = GooglePackage;

            InitializeAdmobBanner();
            InitializeAdmobInterstitial();
            InitializeUnityAds();
            InitializeChartboost(); 
        }
    }
    #endregion

    #region GOOGLE ADD INITIALIZE AND ADD

    public static BannerView banner;
    static void InitializeAdmobBanner()
    {
        if (BannerPosLoc.Equals("Top"))
        {
#if UNITY_ANDROID
        banner = new BannerView(AMBannerLoc, AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Top);
#else
            banner = new BannerView(AMBannerLoc, AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Top);
#endif
        }
        else
        {
#if UNITY_ANDROID
        banner = new BannerView(AMBannerLoc, AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Bottom);
#else
            banner = new BannerView(AMBannerLoc, AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Bottom);
#endif
        }

        banner.LoadAd(createAdRequest());
        banner.Show(); 
    }

    public static InterstitialAd interstitial;
    // InitializeAdmobInterstitial
    public static void InitializeAdmobInterstitial()
    {
        interstitial = new InterstitialAd(AMInterstitialLoc);
        interstitial.LoadAd(createAdRequest());
    }
    
    // Show AdmobInterstitial
    public static void ShowAdmobInterstitial()
    {
        interstitial.Show();
        
    }
    //CreateAdRequest Function
    static AdRequest createAdRequest()
    {
        return new AdRequest.Builder()
            .TagForChildDirectedTreatment(true)
            .Build();
    }
    // VisibleAdmob
    public static void VisibleAdmob()
    {
        banner.Show();
    }
    // HideAdmob Admob
    public static void HideAdmob()
    {
        banner.Hide();
        
    }
    #endregion

    #region UNITY ADS 

    //Initialize Unity
    public void InitializeUnityAds()
    {
        string AndroidUnitID = null;
        AndroidUnitID = AndroidUnityIDLoc;
        if (Advertisement.isSupported)
        {
#if UNITY_ANDROID
        Advertisement.Initialize(AndroidUnitID);
#else
            Advertisement.Initialize(AndroidUnitID);
#endif
        }
    }
    //Show Unity Ads
    public static void ShowUnityAd()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
        {
            ShowAdmobInterstitial();
        }
    }
	#endregion

    #region CHARTBOOST
    private void InitializeChartboost()
    {
        Chartboost.cacheInterstitial(CBLocation.Default);
    }

    public static void ShowChartboost()
    {
        Chartboost.showInterstitial(CBLocation.Default);
    }
    #endregion

    #region RATE US AND LOAD MORE
    // OPEN GOOGLE PLAY TO RATE
	public static void RateUs()
	{
		if (GameManager.Instance.b_ExitDialogEnable == false)
		{
			Application.OpenURL("market://details?id=" + GooglePackageLoc);
		}
	}

    public static void LoadMoreFun()
    {
        if (GameManager.Instance.b_ExitDialogEnable == false)
        {
            if (AccountNameLoc.Equals("JalvaNex"))
            {
                Application.OpenURL("market://search?q=pub:Example Publisher A");
            }
            else if (AccountNameLoc.Equals("DorralorStudio"))
            {

                Application.OpenURL("market://search?q=pub:Example Publisher B");

            }
            else if (AccountNameLoc.Equals("BrameFen"))
            {

                Application.OpenURL("market://search?q=pub:Example Publisher C");
            }
            else if (AccountNameLoc.Equals("TalriZa"))
            {

                Application.OpenURL("market://search?q=pub:Example Publisher D");
            }
            else if (AccountNameLoc.Equals("BrataLio"))
            {

                Application.OpenURL("market://search?q=pub:Example Publisher E");
            }
            else if (AccountNameLoc.Equals("SelvaLin"))
            {

                Application.OpenURL("market://search?q=pub:Example Publisher F");
            }
            else if (AccountNameLoc.Equals("RenbeBex"))
            {
               Application.OpenURL("market://search?q=pub:Example Publisher G");
            }
            else if (AccountNameLoc.Equals("LorsaRex"))
            {
                Application.OpenURL("market://search?q=pub:Example Publisher H");
            }
           
        }
    }
	#endregion
	#endregion
}
