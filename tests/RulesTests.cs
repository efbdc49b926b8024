/*
 * Checks rules that run with no scene loaded. They cover VariablesManager's best scores, coins,
 * dinos, stats, video limit, levels and packages, LanguageManager's text slot per culture, and
 * AdsGameController's interstitial counter. Results are read from PlayerPrefs, the getters,
 * PlayGamesPlatform.Reported, Services counters and AndroidNativeFunctions.Alerts. Reports appear
 * only after SignInAccount, which is why the signed-out test expects an empty list.
 */
using System;
using System.Globalization;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>The rules that need no scene: VariablesManager, LanguageManager, AdsGameController.</summary>
	public class RulesTests : World
	{
		static string[] Achievements => PlayGamesPlatform.Reported.Where(r => r.kind == "achievement").Select(r => r.id).ToArray();
		/// <summary>
		/// Each score is joined as id=value, so a single assertion checks both which board was
		/// reported and which number it got.
		/// </summary>
		static string[] Scores => PlayGamesPlatform.Reported.Where(r => r.kind == "score").Select(r => r.id + "=" + r.value).ToArray();

		[Fact]
		public void BestScoresReportTheirTierAndEveryTierBelowWhenSignedIn()
		{
			PlayGamesPlatform.SignInAccount("tester");
			// A new best of 12000 reports the score and four achievements, the highest tier first.
			VariablesManager.NewScoreInfinitMode(12000);
			Assert.Equal(12000, VariablesManager.ShowBestScoreInfiniteMode());
			Assert.Equal(new[] { "CgkI_Ov8uvkCEAIQFA=12000" }, Scores);
			Assert.Equal(new[] { "CgkI_Ov8uvkCEAIQBA", "CgkI_Ov8uvkCEAIQAw", "CgkI_Ov8uvkCEAIQAg", "CgkI_Ov8uvkCEAIQAQ" }, Achievements);

			PlayGamesPlatform.Reported.Clear();
			// A lower score reports nothing, and an equal score reports the score again.
			VariablesManager.NewScoreInfinitMode(11999);
			Assert.Empty(PlayGamesPlatform.Reported);
			VariablesManager.NewScoreInfinitMode(12000);
			Assert.Equal(new[] { "CgkI_Ov8uvkCEAIQFA=12000" }, Scores);

			PlayGamesPlatform.Reported.Clear();
			// The Armageddon best is kept apart from the infinite best, which stays 12000, and
			// 25000 reports its own five achievements.
			VariablesManager.NewScoreArmageddonMode(25000);
			Assert.Equal(25000, VariablesManager.ShowBestScoreArmageddonMode());
			Assert.Equal(12000, VariablesManager.ShowBestScoreInfiniteMode());
			Assert.Equal(new[] { "CgkI_Ov8uvkCEAIQJA=25000" }, Scores);
			Assert.Equal(new[] { "CgkI_Ov8uvkCEAIQKQ", "CgkI_Ov8uvkCEAIQKA", "CgkI_Ov8uvkCEAIQJw", "CgkI_Ov8uvkCEAIQJg", "CgkI_Ov8uvkCEAIQJQ" }, Achievements);
		}

		[Fact]
		public void SignedOutTheBestIsKeptAndNothingIsReported()
		{
			VariablesManager.NewScoreInfinitMode(50000);
			VariablesManager.NewScoreArmageddonMode(50000);
			VariablesManager.LevelCompleted(18);
			VariablesManager.jumps = 20000;
			VariablesManager.UpdateStats(VariablesManager.Scene.levels, 0);
			Assert.Equal(50000, VariablesManager.ShowBestScoreInfiniteMode());
			Assert.Equal(18, VariablesManager.ShowBestLevel());
			Assert.Empty(PlayGamesPlatform.Reported);
		}

		[Fact]
		public void SpendingCoinsLeavesTheCollectedTotal()
		{
			// Spending lowers Coins, but totalcoins only counts what was collected: 50 - 20 leaves
			// 30, with 50 collected.
			VariablesManager.ModifyCoins(50);
			VariablesManager.ModifyCoins(-20);
			Assert.Equal(30, VariablesManager.ShowCoins());
			Assert.Equal(50, VariablesManager.GetTotalCoins());
		}

		[Fact]
		public void DinoNamesMakeOwnershipKeysAndSelectionIndexes()
		{
			// The ownership key is the name lowercased with spaces removed, and only the value 1
			// counts as owned, so 2 reads as not owned.
			VariablesManager.BuyDino("Pink Trachodon");
			Assert.Equal(1, PlayerPrefs.GetInt("pinktrachodon"));
			Assert.True(VariablesManager.HasDino("pink trachodon"));
			PlayerPrefs.SetInt("saurolophus", 2);
			Assert.False(VariablesManager.HasDino("Saurolophus"));

			VariablesManager.SetCurrentDino("Pink Trachodon");
			// The current dino is stored as an index: 7 for Pink Trachodon, and 0 after
			// Carnotaurus.
			Assert.Equal(7, VariablesManager.GetCurrentDino());
			Assert.Equal("Pink Trachodon", VariablesManager.GetDino(VariablesManager.GetCurrentDino()).name);
			VariablesManager.SetCurrentDino("Carnotaurus");
			Assert.Equal(0, VariablesManager.GetCurrentDino());
			Assert.Equal("Parasaurolophus", VariablesManager.GetDino(-1).name);
			Assert.Equal(VariablesManager.getArrayAllDinos()[7], VariablesManager.GetDino(7));
		}

		[Fact]
		public void OwningAllTenDinosUnlocksTheCollectionWhenSignedIn()
		{
			PlayGamesPlatform.SignInAccount("tester");
			// Nine of the ten purchases report nothing, and the tenth reports the single
			// collection achievement.
			string[] ten = { "velociraptor", "stegosaurus", "redtrex", "spinosaurus", "triceratops", "trachodon", "pinktrachodon", "saurolophus", "rainbowtrex", "parasaurolophus" };
			foreach (var d in ten.Take(9)) VariablesManager.BuyDino(d);
			Assert.Empty(PlayGamesPlatform.Reported);
			VariablesManager.BuyDino(ten[9]);
			Assert.Equal(new[] { "CgkI_Ov8uvkCEAIQHA" }, Achievements);
		}

		[Fact]
		public void StatsAddTheRunAndResetItsCounters()
		{
			PlayGamesPlatform.SignInAccount("tester");
			// The first run brings total jumps to 5000 with no achievement. The second reaches
			// 5001 and reports it, and each UpdateStats adds the run and zeroes jumps and bends.
			PlayerPrefs.SetInt("totaljumps", 4999);
			VariablesManager.jumps = 1;
			VariablesManager.bends = 2;
			VariablesManager.UpdateStats(VariablesManager.Scene.infinitmode, 300);
			Assert.Empty(Achievements);
			VariablesManager.jumps = 1;
			VariablesManager.UpdateStats(VariablesManager.Scene.armageddon, 200);
			VariablesManager.UpdateStats(VariablesManager.Scene.levels, 0);
			Assert.Equal(new[] { "CgkI_Ov8uvkCEAIQCg" }, Achievements.Distinct());
			Assert.Equal(5001, VariablesManager.GetTotalJumps());
			Assert.Equal(2, VariablesManager.GetTotalBends());
			Assert.Equal(0, VariablesManager.jumps + VariablesManager.bends);
			// The three UpdateStats calls count three games, each score going only to its own
			// mode's total.
			Assert.Equal(3, VariablesManager.GetTotalGamesPlayed());
			Assert.Equal(300, VariablesManager.GetTotalScoreInfinitMode());
			Assert.Equal(200, VariablesManager.GetTotalScoreArmageddon());
		}

		[Fact]
		public void FourVideosBlockMoreForFiftyMinutes()
		{
			// Three completed videos still allow a fourth, and the fourth blocks more.
			for (int i = 0; i < 3; i++) VariablesManager.VideoForCoinsCompleted();
			Assert.True(VariablesManager.CanWatchVideoForCoins());
			VariablesManager.VideoForCoinsCompleted();
			Assert.False(VariablesManager.CanWatchVideoForCoins());

			// A stored time 50 minutes in the past allows videos again and resets the count to 0.
			// A time that doesn't parse also allows them, even with a count of 4.
			PlayerPrefs.SetString("TimeVideoRewardedCoins", DateTime.Now.AddMinutes(-50).ToBinary().ToString());
			Assert.True(VariablesManager.CanWatchVideoForCoins());
			Assert.Equal(0, PlayerPrefs.GetInt("numberVideoRewardedCoins"));

			PlayerPrefs.SetInt("numberVideoRewardedCoins", 4);
			PlayerPrefs.SetString("TimeVideoRewardedCoins", "not a time");
			Assert.True(VariablesManager.CanWatchVideoForCoins());
		}

		[Fact]
		public void TheBestLevelOnlyRisesWhileStarsAreOverwritten()
		{
			PlayGamesPlatform.SignInAccount("tester");
			// Completing 7 then 4 keeps 7 as the best, and only 7 is reported as a score.
			VariablesManager.LevelCompleted(7);
			VariablesManager.LevelCompleted(4);
			Assert.Equal(7, VariablesManager.ShowBestLevel());
			Assert.Equal(new[] { "CgkI_Ov8uvkCEAIQLA=7" }, Scores);
			Assert.Equal(new[] { "CgkI_Ov8uvkCEAIQDg", "CgkI_Ov8uvkCEAIQDQ" }, Achievements.Distinct());

			// Stars are overwritten, not kept at the maximum: 3 then 1 leaves 1.
			VariablesManager.StarsLevel(4, 3);
			VariablesManager.StarsLevel(4, 1);
			Assert.Equal(1, VariablesManager.ShowStarsLevel(4));
			Assert.Equal(7, VariablesManager.ShowBestLevel());
		}

		[Fact]
		public void PackagesGrantWhatTheyPromise()
		{
			// Silver adds 300 coins, and Gold adds 800 more (1100 - 300) plus rainbowtrex, keeping
			// a best level of 18 that is already above 17.
			VariablesManager.NoAds();
			Assert.True(VariablesManager.HasNoAds() && !VariablesManager.HasSilver());

			VariablesManager.BuySilver();
			Assert.True(VariablesManager.HasSilver() && !VariablesManager.HasGold());
			Assert.Equal(300, VariablesManager.ShowCoins());

			VariablesManager.LevelCompleted(18);
			VariablesManager.BuyGold();
			Assert.True(VariablesManager.HasGold() && VariablesManager.HasSilver() && VariablesManager.HasNoAds());
			Assert.True(VariablesManager.HasDino("rainbowtrex"));
			Assert.Equal(1100, VariablesManager.ShowCoins());
			Assert.Equal(18, VariablesManager.ShowBestLevel());
			// Each package shows its own bought alert, in the order bought.
			Assert.Equal(new[] { LanguageManager.noadsbought[0], LanguageManager.silverbought[0], LanguageManager.goldbought[0] },
				AndroidNativeFunctions.Alerts.Select(a => a.message));
		}

		[Fact]
		public void GoldRaisesALowerBestLevelToSeventeen()
		{
			VariablesManager.BuyGold();
			Assert.Equal(17, VariablesManager.ShowBestLevel());
		}

		[Theory]
		[InlineData("en-US", 0)]
		[InlineData("es-ES", 1)]
		[InlineData("ca-ES", 2)]
		[InlineData("fr-FR", 0)]
		public void TextsFollowTheDeviceLanguage(string culture, int slot)
		{
			// en gives slot 0, es slot 1 and ca slot 2; fr falls back to slot 0.
			CultureInfo.CurrentUICulture = new CultureInfo(culture);
			Assert.Equal(LanguageManager.settings[slot], LanguageManager.GetString(LanguageManager.settings));
		}

		[Fact]
		public void TheSeventhCountedEventShowsTheInterstitial()
		{
			// Six counted events show nothing. The seventh shows the interstitial and resets
			// ShowAd to 0.
			for (int i = 0; i < 6; i++) AdsGameController.AumentarParaMostrarIntersticial();
			Assert.Equal(0, Services.InterstitialsShown);
			AdsGameController.AumentarParaMostrarIntersticial();
			Assert.Equal(1, Services.InterstitialsShown);
			Assert.Equal(0, PlayerPrefs.GetInt("ShowAd"));

			// The argument adds that many events, so 6 plus one held back leaves the count at 7,
			// and the next event once ads return shows it.
			AdsGameController.AumentarParaMostrarIntersticial(6);
			Services.AdsHeldBack = true;
			AdsGameController.AumentarParaMostrarIntersticial();
			Assert.Equal(7, PlayerPrefs.GetInt("ShowAd"));
			Services.AdsHeldBack = false;
			AdsGameController.AumentarParaMostrarIntersticial();
			Assert.Equal(2, Services.InterstitialsShown);

			// A load that fails offline is asked for again at the next counted event.
			Services.Online = false;
			// Offline, five events are counted and a frame runs so the load can fail. Two more
			// once online bring the count to seven and show the ad.
			AdsGameController.AumentarParaMostrarIntersticial(5);
			Engine.Frame();
			Services.Online = true;
			AdsGameController.AumentarParaMostrarIntersticial(2);
			Assert.Equal(3, Services.InterstitialsShown);
		}

		[Fact]
		public void NoAdsSkipsTheCountAndTheInterstitial()
		{
			PlayerPrefs.SetInt("NoAds", 1);
			// With NoAds, even ten events leave ShowAd at 0 and show nothing.
			AdsGameController.AumentarParaMostrarIntersticial(10);
			Assert.Equal(0, PlayerPrefs.GetInt("ShowAd"));
			Assert.Equal(0, Services.InterstitialsShown);
		}
	}
}
