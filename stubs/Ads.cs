// Plain stand-ins for the three ad SDKs (Chartboost, Unity Ads, AdMob): no network; an ad "shown" is a printed line.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
	public static class Chartboost
	{
		public static bool dataCollectionRestricted;

		public static void restrictDataCollection(bool restrict) => dataCollectionRestricted = restrict;

		public static void showInterstitial(string location) => Console.WriteLine("Chartboost interstitial shown at " + location);
	}
}

namespace UnityEngine.Advertisements
{
	public class MetaData : Dictionary<string, object>
	{
		public MetaData(string category) { }
		public void Set(string key, object value) => this[key] = value;
	}

	public static class Advertisement
	{
		public static MetaData metaData;

		public static void SetMetaData(MetaData data) => metaData = data;

		public static void Show() => Console.WriteLine("Unity Ads video shown");
	}
}

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public Dictionary<string, string> extras = new Dictionary<string, string>();

		public class Builder
		{
			AdRequest _request = new AdRequest();

			public Builder AddExtra(string key, string value)
			{
				_request.extras[key] = value;
				return this;
			}

			public AdRequest Build() => _request;
		}
	}

	public class InterstitialAd
	{
		string _adUnitId;
		AdRequest _request;

		public InterstitialAd(string adUnitId) { _adUnitId = adUnitId; }

		public void LoadAd(AdRequest request) => _request = request;

		public void Show() => Console.WriteLine("AdMob interstitial " + _adUnitId + " shown, " + string.Join(", ", _request.extras));
	}
}
