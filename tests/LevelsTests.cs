/*
 * Drives the level scenes through the inherited World helpers. Each test opens a level with Play,
 * feeds Do a script of hits, triggers, clicks, keys and waits, then checks texts, PlayerPrefs,
 * components and the scene name. The steps run in the order given, so the waits after a death or a
 * purchase are what let the delayed reload or restart happen before the asserts. Some tests seed
 * PlayerPrefs before Play so the level starts with coins, a silver package or an ad count already
 * set.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	public class LevelsTests : World
	{
		/// <summary>
		/// The player is looked up by the name Unity gives an instantiated prefab copy, so every
		/// command aimed at the dino uses this name.
		/// </summary>
		const string Dino = "Dino(Clone)";

		/// <summary>Opens a level and lets its first frame run, as when a person arrives from a levels menu.</summary>
		void Play(string level)
		{
			Load(level);
			Do("wait 0.1");
		}

		/// <summary>The scene was loaded, or asked for while its layout is not there yet.</summary>
		bool Went(string scene) => Scene == scene || Output.Contains("Scene '" + scene + "' couldn't be loaded");

		/// <summary>
		/// The Flag trigger comes before the fatal Cactus2 hit, so the death counts as past the
		/// checkpoint. The short wait lets the death handling run before the caller asserts on
		/// WhatToDoMenu or a reload.
		/// </summary>
		void DieAfterTheFlag() => Do("trigger " + Dino + " Flag", "hit " + Dino + " Cactus2", "wait 0.1");

		[Fact]
		public void LevelStartsWithTitleAndAttemptThenJumpsAndCrouchesOnTheFloor()
		{
			Play("Level1");
			Assert.Equal(LanguageManager.earlyhadean[0], TextOf("TitleLevel"));
			Assert.Equal(LanguageManager.attempt[0] + "1", TextOf("LevelAttempt"));
			Assert.Equal(LanguageManager.level[0] + "1", TextOf("LevelText"));
			Assert.Equal("0", TextOf("TextCoins"));

			Do("hit " + Dino + " Floor", "down BtnJump");
			// The Floor hit comes first so the dino is on the ground when the jump is pressed, and
			// the jump must set an upward velocity of exactly 12.
			Assert.Equal(12f, Get<Rigidbody2D>(Dino).velocity.y);
			Assert.Equal(1, Get<AudioSource>("JumpSound").plays);
			Do("hit " + Dino + " Floor", "down BtnBend", "up BtnBend");
			// These are the last five animator triggers: the floor hit, the jump, the second floor
			// hit, then down and up on BtnBend, in that order.
			Assert.Equal(new[] { "JumpingToWalking", "WalkingToJumping", "JumpingToWalking", "WalkingToBending", "BendingToWalking" },
				Get<Animator>(Dino).triggers.TakeLast(5));

			// With no input for four seconds, the attempt label goes away and the dino carries on
			// past x = 10 by itself.
			Do("wait 4");
			Assert.Null(Find("LevelAttempt"));
			Assert.True(Find(Dino).transform.position.x > 10);
		}

		[Fact]
		public void CoinsCountForTheLevelAndTheTotal()
		{
			Play("Level1");
			// Each coin adds one to both the level's Coins and the lifetime totalcoins, updates
			// TextCoins and coinsAcquired, and removes the coin object.
			Do("trigger " + Dino + " Coin1", "trigger " + Dino + " Coin2");
			Assert.Equal(2, PlayerPrefs.GetInt("Coins"));
			Assert.Equal(2, PlayerPrefs.GetInt("totalcoins"));
			Assert.Equal("2", TextOf("TextCoins"));
			Assert.Equal(2, Get<LevelsGameController>("GameController").coinsAcquired);
			Assert.Null(Find("Coin1"));
		}

		[Fact]
		public void DyingAfterTheFlagBuysARestartFromTheFlag()
		{
			// With 60 coins the flag restart is affordable, and the 10 left after buying shows it
			// costs 50.
			PlayerPrefs.SetInt("Coins", 60);
			Play("Level2");
			DieAfterTheFlag();
			Assert.NotNull(Find("WhatToDoMenu"));
			Assert.Equal(LanguageManager.youhave[0] + " 60 coins", TextOf("YouHaveCoins"));

			// The 1.1 second wait covers the delay before the restart. The jump button stays
			// hidden until a further 1.1 seconds have passed.
			Do("click WhatToDoMenu OnClickBuy", "wait 1.1");
			Assert.Equal(10, PlayerPrefs.GetInt("Coins"));
			Assert.Equal("15", TextOf("TitleLevel"));
			Assert.Equal(99f, Find(Dino).transform.position.x, 3);
			Assert.Null(Find("BtnJump"));
			Do("wait 1.1");
			Assert.NotNull(Find("BtnJump"));
		}

		[Fact]
		public void CheckpointWithoutCoinsAlertsThenTheVideoRestartsAndACheckpointRunReloads()
		{
			// No coins are seeded, so buying the checkpoint fails with an alert built as "ouch:
			// notenoughcoins", and the menu stays open for the video choice.
			Play("Level5");
			DieAfterTheFlag();
			Do("click WhatToDoMenu OnClickBuy");
			Assert.Contains("[alert] " + LanguageManager.ouch[0] + ": " + LanguageManager.notenoughcoins[0], Output);
			Assert.NotNull(Find("WhatToDoMenu"));

			// "answer positive" closes the alert before the video is clicked, and one video buys
			// the same flag restart as coins.
			Do("answer positive", "click WhatToDoMenu OnClickWatchVideo", "wait 1.1");
			Assert.Equal(1, Services.VideosShown);
			Assert.Equal("15", TextOf("TitleLevel"));

			Do("wait 1.1");
			// A second death after the flag in the same run opens no WhatToDoMenu. The level
			// reloads after 1.1 seconds with TitleLevel "14" and attempt 3.
			DieAfterTheFlag();
			Assert.Null(Find("WhatToDoMenu"));
			Do("wait 1.1");
			Assert.Equal("14", TextOf("TitleLevel"));
			Assert.Equal(LanguageManager.attempt[0] + "3", TextOf("LevelAttempt"));
		}

		[Fact]
		public void SilverRestartsFromTheFlagForFree()
		{
			// With HasSilver the restart is free: the coins button is disabled, the video button
			// is absent and Coins stays 0.
			PlayerPrefs.SetInt("HasSilver", 1);
			Play("Level5");
			DieAfterTheFlag();
			Assert.False(Get<Button>("BtnCoins").interactable);
			Assert.Null(Find("BtnWatchVideo"));

			Do("click WhatToDoMenu OnClickPlayPremium", "wait 1.1");
			Assert.Equal("15", TextOf("TitleLevel"));
			Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
		}

		[Fact]
		public void DyingBeforeTheFlagReloadsAfterASecondWithTheNextAttempt()
		{
			Play("Level1");
			Do("hit " + Dino + " Cactus1");
			// A death before the flag adds one to ShowAd and totalgamesplayed and plays DieSound.
			// It hides the jump button until the reload 1.1 seconds later shows attempt 2.
			Assert.Equal(1, PlayerPrefs.GetInt("ShowAd"));
			Assert.Equal(1, PlayerPrefs.GetInt("totalgamesplayed"));
			Assert.Equal(1, Get<AudioSource>("DieSound").plays);
			Assert.Null(Find("BtnJump"));

			Do("wait 1.1");
			Assert.Equal(LanguageManager.attempt[0] + "2", TextOf("LevelAttempt"));
			Assert.NotNull(Find("BtnJump"));
		}

		[Fact]
		public void DyingWhileTheInterstitialShowsOpensTheGameOverMenu()
		{
			// ShowAd starts at 6, so this death is the seventh counted event and shows the
			// interstitial. GameOverMenu then replaces the coin text.
			PlayerPrefs.SetInt("ShowAd", 6);
			Play("Level1");
			Do("hit " + Dino + " Cactus1", "wait 1.5");
			Assert.Equal(1, Services.InterstitialsShown);
			Assert.NotNull(Find("GameOverMenu"));
			Assert.Null(Find("TextCoins"));

			Do("click GameController OnClickRestart");
			Assert.Equal(LanguageManager.attempt[0] + "2", TextOf("LevelAttempt"));
		}

		[Fact]
		public void FinishingWithSevenCoinsSavesTwoStarsAndNextOpensTheNextLevel()
		{
			Play("Level1");
			// Seven coins in Level1 earn two of three stars: Level1 stores 2 and the best level
			// becomes 1.
			for (int i = 1; i <= 7; i++) Do("trigger " + Dino + " Coin" + i);
			Do("trigger " + Dino + " FinishFlag", "wait 1.1");
			Assert.NotNull(Find("GameCompletedMenu"));
			Assert.Equal(2, PlayerPrefs.GetInt("Level1"));
			Assert.Equal(1, PlayerPrefs.GetInt("Level"));
			Assert.Equal(new[] { "starOn", "starOn", "starOff" }, new[] { "Star1", "Star2", "Star3" }.Select(s => Get<Image>(s).sprite.name));

			Do("click GameController OnClickNextLevel");
			Assert.Equal("Level2", Scene);
			Assert.Equal(LanguageManager.middlehadean[0], TextOf("TitleLevel"));
		}

		[Fact]
		public void FinishingTheLastLevelSignedInReportsItAndNextShowsTheLastLevelScreen()
		{
			// Signing in lets reports be recorded. Finishing Level18 reports a score of 18 and
			// seven achievements, and Next then opens Level19 with the congratulations text.
			GooglePlayGames.PlayGamesPlatform.SignInAccount("x");
			Play("Level18");
			Do("trigger " + Dino + " FinishFlag", "wait 1.1");
			var reported = GooglePlayGames.PlayGamesPlatform.Reported;
			Assert.Contains(("score", "CgkI_Ov8uvkCEAIQLA", 18d), reported);
			Assert.Equal(7, reported.Count(r => r.kind == "achievement"));

			Do("click GameController OnClickNextLevel");
			Assert.Equal("Level19", Scene);
			Assert.Equal(LanguageManager.congratulations[0], TextOf("Congrats"));
		}

		[Fact]
		public void PauseResumeRateRankingRestartHomeAndTheBackKey()
		{
			Play("Level4");
			Do("key escape");
			Assert.NotNull(Find("PauseMenu"));
			Assert.False(Get<DinoMove>(Dino).IsPlayerMoving());

			Do("click GameController OnClickResume");
			Assert.Null(Find("PauseMenu"));
			Assert.True(Get<DinoMove>(Dino).IsPlayerMoving());

			// Ranking without a signed-in account writes the errorgoogleplaygames text to Output.
			Do("click GameController ActivatePauseMenu", "click GameController OnClickRate", "click GameController OnClickRanking");
			Assert.NotNull(Find("RatePanel"));
			Assert.Contains(LanguageManager.errorgoogleplaygames[0], Output);

			// Restarting from the pause menu reloads with attempt still 1, unlike a death, which
			// raises it.
			Do("click GameController OnClickRestart", "wait 0.1");
			Assert.Null(Find("PauseMenu"));
			Assert.Equal(LanguageManager.attempt[0] + "1", TextOf("LevelAttempt"));
			Do("click GameController ActivatePauseMenu", "click GameController OnClickHome");
			Assert.Equal("Main", Scene);

			// Back from the pause menu goes where Menu goes, with one click.
			Play("Level4");
			// The button sound is read after the reload, so its count covers only the pause click
			// and the escape.
			var click = Get<AudioSource>("ButtonSound");
			Do("click GameController ActivatePauseMenu", "key escape");
			Assert.Equal(2, click.plays);
			Assert.Equal("2LevelsMenu", Scene);
		}

		[Fact]
		public void MenuOpensTheLevelsMenuOfTheLevelsAge()
		{
			// Each pair is the first or last level of an age, so the age boundaries are tested on
			// both sides. Went also accepts a menu scene whose layout failed to load.
			foreach (var (level, menu) in new[] { (3, "1LevelsMenu"), (4, "2LevelsMenu"), (7, "3LevelsMenu"), (12, "4LevelsMenu"), (13, "5LevelsMenu"), (16, "6LevelsMenu") })
			{
				Play("Level" + level);
				Do("click GameController ActivatePauseMenu", "click GameController OnClickMenu");
				Assert.True(Went(menu), "Level" + level + " to " + menu);
			}
		}
	}
}
