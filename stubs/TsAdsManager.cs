// Plain stand-in for the ads and store services (Admob, Unity Ads, Chartboost, the store's rate-us page):
// it shows nothing and logs each call.
using UnityEngine;

public static class TsAdsManager
{
	public static void InitializeAdmobInterstitial() { Debug.Log("TsAdsManager stand-in: InitializeAdmobInterstitial"); }
	public static void ShowAdmobInterstitial() { Debug.Log("TsAdsManager stand-in: ShowAdmobInterstitial"); }
	public static void ShowUnityAd() { Debug.Log("TsAdsManager stand-in: ShowUnityAd"); }
	public static void ShowChartboost() { Debug.Log("TsAdsManager stand-in: ShowChartboost"); }
	public static void RateUs() { Debug.Log("TsAdsManager stand-in: RateUs"); }
}
