// Stand-in for Unity Ads (UnityEngine.Advertisements) and Google Mobile Ads (GoogleMobileAds.Api): an ad is ready at once
// unless the host holds it back (Services.AdsHeldBack), an interstitial fails to load offline, and a video ends with the
// result the host set (Services.AdResult).
using System;
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed = 0, Skipped = 1, Finished = 2 }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		public static bool isSupported => true;
		public static bool isInitialized { get; internal set; }
		public static void Initialize(string gameId) => isInitialized = true;
		public static bool IsReady() => isInitialized && !Services.AdsHeldBack;

		public static void Show(string placementId, ShowOptions showOptions)
		{
			Services.VideosShown++;
			Services.Show("[ad] video " + placementId + " played: " + Services.AdResult);
			showOptions?.resultCallback?.Invoke(Services.AdResult);
		}
	}
}

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs { }

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool requested;

		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		/// <summary>Offline the load fails, and the failure is reported on the next frame.</summary>
		public void LoadAd(AdRequest request)
		{
			requested = Services.Online;
			if (!requested) Engine.Later += () => OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs());
		}

		public void Destroy() => requested = false;
		public bool IsLoaded() => requested && !Services.AdsHeldBack;

		public void Show()
		{
			if (!IsLoaded()) return;
			requested = false;
			Services.InterstitialsShown++;
			Services.Show("[ad] interstitial " + adUnitId + " shown");
		}
	}
}
