// Stand-in for the outside services and the device: the host's switches (internet, ads held back, the ad's result,
// purchases approved by a test) and what was shown. Ads are ready at once, the store answers unpaid and sign-in is refused,
// unless the host or a test's own call says otherwise.
using System;
using System.Collections.Generic;
using UnityEngine.Advertisements;

namespace UnityEngine
{
	public static class Services
	{
		/// <summary>The device's internet state (the host's to set).</summary>
		public static bool Online = true;
		/// <summary>While true no ad is ready.</summary>
		public static bool AdsHeldBack;
		/// <summary>How a rewarded video ends.</summary>
		public static ShowResult AdResult = ShowResult.Finished;
		/// <summary>Only a test's own call sets it: the store then takes payment.</summary>
		public static bool ApprovePurchases;
		/// <summary>The store's price list.</summary>
		public static readonly Dictionary<string, string> Prices = new Dictionary<string, string>();
		static readonly (string id, string price)[] catalogue = { ("coin400", "0.99 €"), ("coin1500", "2.99 €"), ("coin3000", "4.99 €"),
			("coin6000", "8.99 €"), ("noads", "1.99 €"), ("silverpackage", "3.99 €"), ("goldpackage", "6.99 €") };

		public static readonly List<string> Shown = new List<string>();
		public static int InterstitialsShown, VideosShown;

		internal static void Show(string line)
		{
			Shown.Add(line);
			Engine.Print(line);
		}

		internal static void Reset()
		{
			Online = true; AdsHeldBack = false; AdResult = ShowResult.Finished; ApprovePurchases = false;
			SetPrices();
			Shown.Clear();
			InterstitialsShown = VideosShown = 0;
			AndroidNativeFunctions.Reset();
			GooglePlayGames.PlayGamesPlatform.Reset();
			Advertisement.isInitialized = false;
		}

		static void SetPrices()
		{
			Prices.Clear();
			foreach (var p in catalogue) Prices[p.id] = p.price;
		}

		static Services() { SetPrices(); }
	}
}
