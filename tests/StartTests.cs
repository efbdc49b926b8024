/*
 * Drives the game from a cold start through Splash into Main, then checks Main's buttons, panels,
 * music, click sound and language against the engine's Output, the preferences and the active
 * objects. Each test inherits World, which gives it empty preferences and fresh static fields, so
 * a test can set PlayerPrefs before Start or Load to shape that first run. Start plays Splash on
 * to Main over simulated time, and Load lays a scene out at once without Splash. Restart keeps the
 * preferences on disk, so state written in one run is read by the next.
 */
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames;
using Player;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	/// <summary>Jobs 1 to 9: Splash and Main.</summary>
	public class StartTests : World
	{
		/// <summary>The game is closed (saving the preferences) and started again, on to Main.</summary>
		void Restart()
		{
			Host.Stop();
			Engine.Reset();
			// The two-second wait lets Splash reach Main, so callers continue in Main after a
			// restart.
			Start();
			Do("wait 2");
		}

		[Fact]
		public void FreshStartShowsMain()
		{
			Start();
			Do("wait 2", "show");
			Assert.Equal("Main", Scene);
			Assert.Contains("scene Main", Output);
		}

		[Fact]
		public void SplashConvertsAnOldSave()
		{
			// These old-format keys are written before Start so that Splash finds them on its
			// first run.
			foreach (var key in new[] { "2ArcheanEra", "10ArcheanEra", "RED T-REX", "DARK T-REX" }) PlayerPrefs.SetInt(key, 1);
			PlayerPrefs.SetInt("Coins", 100);
			PlayerPrefs.Save();
			Start();
			Do("wait 2");
			Assert.Equal("Main", Scene);
			// Both era keys are set, yet the expected best level is 2, not 10.
			Assert.Equal(2, VariablesManager.ShowBestLevel());
			Assert.True(VariablesManager.HasDino("redtrex"));
			// The 100 coins set above are expected back as 250 after the conversion.
			Assert.Equal(250, VariablesManager.ShowCoins());
			Assert.DoesNotContain(new[] { "2ArcheanEra", "10ArcheanEra", "RED T-REX", "DARK T-REX" }, PlayerPrefs.HasKey);
			Assert.Contains("[alert] " + LanguageManager.actualization[0], Output);

			// With the first era only partly done, the conversion still runs once: the dino picked later stays.
			PlayerPrefs.SetInt("2ArcheanEra", 1);
			Restart();
			VariablesManager.SetCurrentDino("velociraptor");
			Restart();
			// The dino picked between the two restarts is still Player 1 after the second one, so
			// the conversion did not overwrite it.
			Assert.Equal(1, PlayerPrefs.GetInt("Player"));
		}

		[Fact]
		public void SignInIsAskedOnceAndTheBarFills()
		{
			Start();
			Do("wait 1.02");
			// At 1.02 seconds the bar is expected to be part way, strictly between 0.1 and 0.9,
			// not empty or full.
			Assert.InRange(Get<Slider>("ProgressBar").value, 0.1f, 0.9f);
			Do("wait 1");
			Assert.Equal(1, PlayerPrefs.GetInt("WantToSignInGooglePlayGames"));
			Restart();
			// Exactly one refusal line is expected over both starts, so the second start must not
			// ask again.
			Assert.Single(Output.Split('\n'), l => l.Contains("sign-in refused"));
		}

		[Fact]
		public void TheBackdropRuns()
		{
			Start();
			Do("wait 2");
			// Positions are sampled once Splash has given way to Main, as the baseline for the
			// seven-second wait.
			float dino = Find("Dino(Clone)").transform.position.x, floor = Find("FloorTexture").transform.position.x;
			Do("wait 7");
			Assert.True(Find("Dino(Clone)").transform.position.x > dino + 20);
			Assert.NotEqual(floor, Find("FloorTexture").transform.position.x);
			Assert.NotEqual(0f, Get<MeshRenderer>("Background").material.mainTextureOffset.x);
			Assert.NotNull(Find("Bird(Clone)"));
			Assert.NotNull(Find("Cloud(Clone)"));
			// Walkers lists the names of active objects carrying MainSceneDinoMove, so a dinosaur
			// counts only while it is on screen.
			IEnumerable<string> Walkers() => Engine.ActiveObjects().Where(g => g.GetComponent<MainSceneDinoMove>() != null).Select(g => g.name);
			Assert.True(Walkers().Count() >= 2);

			// Over a minute and a half every one of the ten dinosaurs walks by, the tenth too.
			var seen = new HashSet<string>();
			// Thirty waits of 3 seconds make 90 seconds, and the set keeps every name seen in any
			// of them.
			for (int i = 0; i < 30; i++)
			{
				Do("wait 3");
				seen.UnionWith(Walkers());
			}
			Assert.Contains("Parasaurolophus(Clone)", seen);
		}

		[Fact]
		public void PlayOpensTheTutorialUntilItIsCompleted()
		{
			Start();
			Do("wait 2", "click GameController OnClickPlayButton");
			Assert.Equal("Tutorial", Scene);
			PlayerPrefs.SetInt("TutorialCompleted", 1);
			// Load lays out Main straight away, so the preference set just before it is already in
			// place for the next click.
			Load("Main");
			Do("click GameController OnClickPlayButton");
			Assert.Equal("MenuPlay", Scene);
		}

		[Fact]
		public void MyDinoAndTheShopOpenAndTheShopReturnsToMain()
		{
			Start();
			Do("wait 2", "click GameController OnClickMyDinoButton");
			Assert.Equal("MenuMyDino", Scene);
			Load("Main");
			Do("click GameController OnClickShopButton");
			Assert.Equal("MenuBuyCoins", Scene);
			// The short wait after escape is needed before the scene is back to Main.
			Do("key escape", "wait 0.1");
			Assert.Equal("Main", Scene);
		}

		[Fact]
		public void StatsShowTheLifetimeTotalsAndSettingsOpen()
		{
			PlayerPrefs.SetInt("totaljumps", 12);
			PlayerPrefs.SetInt("totalscoreinfinitmode", 100);
			PlayerPrefs.SetInt("totalscorearmageddon", 50);
			Load("Main");
			Do("click GameController OnClickStatsButton");
			Assert.Equal("12", TextOf("TotalJumpsNum"));
			// The total score is the sum of both modes, 100 plus 50, giving 150.
			Assert.Equal("150", TextOf("TotalScoreNum"));
			Assert.Null(Find("MainPanel"));
			Do("key escape");
			Assert.NotNull(Find("MainPanel"));
			Assert.Null(Find("StatsPanel"));

			Do("click GameController OnClickSettingsButton");
			Assert.NotNull(Find("SettingsPanel"));
			// The panel is closed by deactivating it directly, and Main's panel must come back.
			Do("click SettingsPanel SetActive false");
			Assert.NotNull(Find("MainPanel"));
		}

		[Fact]
		public void RankingsOpenTheLeaderboardsOnceSignedIn()
		{
			Load("Main");
			Do("click GameController OnClickLeaderboardButton", "click GameController OnClickRankingLevels");
			Assert.Null(Find("RankingsMenu"));
			Assert.Contains("[alert] Ouch: " + LanguageManager.errorgoogleplaygames[0], Output);
			// While not signed in, the button only raises the error alert and nothing is opened.
			Assert.Empty(PlayGamesPlatform.Opened);

			PlayGamesPlatform.SignInAccount("tester");
			Do("click GameController OnClickLeaderboardButton", "click GameController OnClickRankingArmageddon",
				"click GameController OnClickLeaderboardButton", "click GameController OnClickCloseRankings", "click GameController OnClickAchievementsButton");
			// Closing the rankings opens nothing, so only the Armageddon leaderboard and the
			// achievements are recorded, in that order.
			Assert.Equal(new[] { "leaderboard LEADERBOARD_ID_ARMAGEDDON", "achievements" }, PlayGamesPlatform.Opened);
			Assert.Null(Find("RankingsMenu"));
		}

		[Fact]
		public void BackKeyAsksAndYesQuitsSavingThePreferences()
		{
			Start();
			Do("wait 2", "key escape");
			Assert.Contains("[alert] Exit: " + LanguageManager.wanttoexit[0], Output);
			Do("answer negative");
			Assert.False(Host.Quit);
			Do("key escape", "answer positive");
			Assert.True(Host.Quit);
			// The preference file on disk must hold the sign-in key after quitting, which shows
			// the preferences were written out.
			Assert.Contains("WantToSignInGooglePlayGames", System.IO.File.ReadAllText(PlayerPrefs.FilePath));
		}

		[Fact]
		public void TheFourthLoadOfMainAsksForARatingOncePerInstall()
		{
			// Three loads of Main are not enough for the rating panel to appear; the fourth load
			// brings it.
			for (int i = 0; i < 3; i++) Load("Main");
			Assert.Null(Find("RatePanel"));
			Load("Main");
			Assert.NotNull(Find("RatePanel"));
			Do("click RatePanel OnClickStar2");
			// A two-star rating offers feedback instead of the store rating button.
			Assert.NotNull(Find("BtnFeedback"));
			Assert.Null(Find("BtnRate"));
			Do("click RatePanel OnClickSendFeedback");
			Assert.Contains("[device] email to " + LanguageManager.email[0], Output);
			Assert.Null(Find("RatePanel"));

			Load("Main");
			// Loads five and six must not show the panel again once it has been answered.
			Load("Main");
			Assert.Null(Find("RatePanel"));
		}

		[Fact]
		public void HighStarsOfferTheStorePage()
		{
			PlayerPrefs.SetInt("HasRated", 0);
			Load("Main");
			// The menu is put under Canvas by hand because this first load of Main does not bring
			// it up on its own.
			Object.Instantiate(Resources.Load("RateMenu"), Vector3.zero, Quaternion.identity, Find("Canvas").transform);
			Do("click RatePanel OnClickStar4");
			Assert.Null(Find("BtnFeedback"));
			Do("click RatePanel OnClickRate");
			Assert.Contains("[device] store page opened", Output);
		}

		[Fact]
		public void MusicFadesInInMenusAndOutInGames()
		{
			Start();
			Do("wait 2.5");
			var music = Get<AudioSource>("MusicController");
			// After 2.5 seconds in Main the music has faded in to 0.3.
			Assert.Equal(0.3f, music.volume, 3);
			Load("InfiniteMode");
			Do("wait 0.5");
			// The same AudioSource survives the scene change, so the fades act on one persistent
			// object.
			Assert.Same(music, Get<AudioSource>("MusicController"));
			Assert.Equal(0f, music.volume, 3);
			Load("Main");
			Do("wait 0.5");
			Assert.Equal(0.3f, music.volume, 3);
			Do("click MusicController OnClickToggleMusic", "wait 0.5");
			Assert.Equal(0f, music.volume, 3);
			// A Music value of 1 means muted, and the mute must hold across MenuPlay and back.
			Assert.Equal(1, PlayerPrefs.GetInt("Music"));
			Load("MenuPlay");
			Load("Main");
			Do("wait 0.5");
			Assert.Equal(0f, music.volume, 3);
			Do("click MusicController OnClickToggleMusic", "wait 0.5");
			Assert.Equal(0.3f, music.volume, 3);
			Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		}

		[Fact]
		public void ClicksSoundUnlessSoundIsOffAndTextsFollowTheLanguage()
		{
			// The culture is set before Load so the texts take index 1, the Spanish entry, instead
			// of index 0.
			System.Globalization.CultureInfo.CurrentUICulture = new System.Globalization.CultureInfo("es-ES");
			Load("Main");
			var click = Get<AudioSource>("ButtonSound");
			Do("click GameController OnClickStatsButton");
			Assert.Equal(1, click.plays);
			Assert.Equal(LanguageManager.stats[1], TextOf("StatsTitle"));
			PlayerPrefs.SetInt("Sound", 1);
			Do("click StatsPanel OnClickBackButton");
			// With Sound set to 1 the back click plays nothing, so the count stays at one.
			Assert.Equal(1, click.plays);
		}
	}
}
