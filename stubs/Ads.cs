// Stand-in for the Google Mobile Ads, Unity Ads and Chartboost SDKs: no network traffic. An ad
// loads unless its unit id is empty, and each ad shown prints one line naming its network.
using System;

namespace GoogleMobileAds.Api
{
	public static class MobileAds
	{
		public static void Initialize (string appId) { }
	}

	public class AdView
	{
		readonly string adUnitId;
		bool loaded;
		public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		protected AdView (string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd (AdRequest request)
		{
			loaded = !string.IsNullOrEmpty (adUnitId);
			if (loaded)
				OnAdLoaded?.Invoke (this, EventArgs.Empty);
			else
				OnAdFailedToLoad?.Invoke (this, new AdFailedToLoadEventArgs { Message = "no ad unit id" });
		}

		public bool IsLoaded () { return loaded; }

		public void Destroy () { loaded = false; }

		public void Show ()
		{
			if (!loaded)
				return;
			Console.WriteLine ("AdMob: " + GetType ().Name + " shown");
			if (this is InterstitialAd) {
				loaded = false;
				OnAdOpening?.Invoke (this, EventArgs.Empty);
				OnAdClosed?.Invoke (this, EventArgs.Empty);
			}
		}
	}

	public class BannerView : AdView
	{
		public BannerView (string adUnitId, AdSize adSize, AdPosition position) : base (adUnitId) { }

		public void Hide () { Console.WriteLine ("AdMob: BannerView hidden"); }
	}

	public class InterstitialAd : AdView
	{
		public InterstitialAd (string adUnitId) : base (adUnitId) { }
	}

	public class RewardBasedVideoAd { }

	public class AdRequest
	{
		public const string TestDeviceSimulator = "SIMULATOR";

		public class Builder
		{
			public Builder AddTestDevice (string deviceId) { return this; }
			public Builder AddKeyword (string keyword) { return this; }
			public Builder SetGender (Gender gender) { return this; }
			public Builder SetBirthday (DateTime birthday) { return this; }
			public Builder TagForChildDirectedTreatment (bool tagForChildDirectedTreatment) { return this; }
			public Builder AddExtra (string key, string value) { return this; }
			public AdRequest Build () { return new AdRequest (); }
		}
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize ();
	}

	public enum AdPosition { Top }

	public enum Gender { Male }
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool test;

		public static void Initialize (string gameId, bool testMode) { test = testMode; }

		public static void Show () { System.Console.WriteLine (test ? "Unity Ads: test ad shown" : "Unity Ads: ad shown"); }
	}
}

namespace ChartboostSDK
{
	public enum CBLocation { Default }

	public static class Chartboost
	{
		public static void setAutoCacheAds (bool autoCacheAds) { }

		public static void showInterstitial (CBLocation location) { System.Console.WriteLine ("Chartboost: interstitial shown at " + location); }
	}
}
