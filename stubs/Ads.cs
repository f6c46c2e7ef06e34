// Stand-ins for the ad networks, AdMob (GoogleMobileAds) and Chartboost. No ad is fetched or seen: a
// loaded or cached ad is "shown" by a line on the console, once.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request) { loaded = true; }

		public void Show()
		{
			if (loaded) {
				loaded = false;
				Console.WriteLine("AdMob interstitial shown: " + adUnitId);
			}
		}
	}
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;

		CBLocation(string name) { this.name = name; }

		public override string ToString() { return name; }
	}

	public static class Chartboost
	{
		static readonly HashSet<CBLocation> interstitials = new HashSet<CBLocation>();
		static readonly HashSet<CBLocation> rewardedVideos = new HashSet<CBLocation>();

		public static event Action<CBLocation, int> didCompleteRewardedVideo;

		public static void cacheInterstitial(CBLocation location) { interstitials.Add(location); }

		public static void showInterstitial(CBLocation location)
		{
			if (interstitials.Remove(location)) {
				Console.WriteLine("Chartboost interstitial shown at " + location);
			}
		}

		public static void cacheRewardedVideo(CBLocation location) { rewardedVideos.Add(location); }

		// A shown video plays to its end. The reward is set on the network's side, which is not here.
		public static void showRewardedVideo(CBLocation location)
		{
			if (rewardedVideos.Remove(location)) {
				Console.WriteLine("Chartboost rewarded video played at " + location);
				if (didCompleteRewardedVideo != null) {
					didCompleteRewardedVideo(location, 0);
				}
			}
		}

		internal static void Reset()
		{
			interstitials.Clear();
			rewardedVideos.Clear();
			didCompleteRewardedVideo = null;
		}
	}
}
