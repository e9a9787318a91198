using UnityEngine;
using UnityEngine.Advertisements;
using ChartboostSDK;
using GoogleMobileAds.Api;

public class AdManager : Bigfoot.Singleton<AdManager>
{
	// adType is OnClickAd.AdType: 0 AdMob, 1 Unity Ads, 2 Chartboost.
	public void ShowSequence(int adType)
	{
		if (adType == 0)
		{
			InterstitialAd interstitial = new InterstitialAd(Constants.Admob_Intersitial_Android_Id);
			interstitial.LoadAd(new AdRequest.Builder().AddExtra("npa", PlayerPrefs.GetInt("AdmobGdpr").ToString()).Build());
			interstitial.Show();
		}
		else if (adType == 1)
		{
			Advertisement.Show();
		}
		else
		{
			Chartboost.showInterstitial("Default");
		}
	}
}
