/*
 * Drives the InfiniteMode scene through World's Load and Do commands and checks scoring by stages,
 * enemy placement, night colours, the stored totals and Play Games reports, the continue offer
 * after a death, and the pause, share, ranking, rate and home buttons. PlayerPrefs, the random
 * seed or a sign-in are set before Load, so they are in place when the scene starts. Assertions
 * read scene objects by name through Find, Get and TextOf, and the stubs' records: Services
 * counters, PlayGamesPlatform.Reported, Output and Engine.Errors.
 */
using System;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	public class InfiniteModeTests : World
	{
		/// <summary>
		/// The enemy names the tests look up. An enemy with no parent is in play, and one parented
		/// to the camera is waiting to be placed.
		/// </summary>
		static readonly string[] enemies = { "CactusOne1", "CactusOne2", "CactusTwo1", "CactusTwo2", "CactusThree1", "CactusThree2", "CactusFour1", "CactusFour2", "BirdEnemyArriba", "BirdEnemyEnmedio", "BirdEnemyAbajo" };

		/// <summary>
		/// The in-run score label. After a death the tests read the game-over label "Score"
		/// instead, because TxtScore is gone by then.
		/// </summary>
		static int Score => int.Parse(TextOf("TxtScore"));

		[Fact]
		public void RunScoresByStagesBringsEnemiesCoinsAndNightAndCountsJumpsAndCrouches()
		{
			// Seed 6 fixes the spawns, so the enemy check and the score range after 10 seconds
			// hold from run to run.
			UnityEngine.Random.InitState(6);
			// Signing in before Load lets the score and achievement reports at the end go through,
			// since a report made while signed out is not recorded.
			PlayGamesPlatform.SignInAccount("player");
			Load("InfiniteMode");
			Do("wait 10");
			// 7 × 45 = 315, plus 3 × 67.5 = 202.5, gives 517.5 points, which falls inside the
			// range.
			Assert.InRange(Score, 505, 530); // 7 s at 45 points a second, then 3 s at 1.5 times that
			Assert.Contains(enemies, e => Find(e).transform.parent == null);

			// Feet contacts are fed by hand. The first tap jumps from the floor, the second is
			// made in the air, and the later leave and hit land the dino again before the crouch.
			Do("hit Feet Floor", "down BtnJump", "leave Feet Floor", "down BtnJump", "hit Feet Floor", "wait 0.2", "leave Feet Floor", "hit Feet Floor", "down BtnBend", "up BtnBend");
			Assert.Equal(2, Get<AudioSource>("JumpSound").plays); // the tap in the air jumps on landing
			// The last two animator triggers must be the crouch going in and then coming out, in
			// that order.
			Assert.Equal(new[] { "WalkingToBending", "BendingToWalking" }, Get<Animator>("Dino(Clone)").triggers.GetRange(Get<Animator>("Dino(Clone)").triggers.Count - 2, 2));

			// After 26 seconds in all, night has come: the moon shows, and the texts and the
			// background tint are white.
			Do("wait 16");
			Assert.NotNull(Find("Moon"));
			Assert.Equal(Color.white, Get<Text>("TxtScore").color);
			Assert.Equal(Color.white, Get<Text>("PauseText").color);
			Assert.Equal(Color.white, Get<MeshRenderer>("Background").material.GetColor("_TintColor"));

			Do("trigger Dino(Clone) Coin(Clone)");
			Assert.Equal("1", TextOf("TxtCoins"));
			Do("hit Dino(Clone) CactusOne1");
			// The final score from the game-over label is the expected value for both the stored
			// best and the leaderboard report.
			int score = int.Parse(TextOf("Score"));
			// These totals count the two jumps and the one crouch above, and the single coin.
			Assert.Equal(2, PlayerPrefs.GetInt("totaljumps"));
			Assert.Equal(1, PlayerPrefs.GetInt("totalbends"));
			Assert.Equal(1, PlayerPrefs.GetInt("totalcoins"));
			Assert.Equal(score, PlayerPrefs.GetInt("BestScore"));
			Assert.Contains(("score", "CgkI_Ov8uvkCEAIQFA", (double)score), PlayGamesPlatform.Reported);
			Assert.Contains(("achievement", "CgkI_Ov8uvkCEAIQAQ", 100.0), PlayGamesPlatform.Reported); // 1000 points
		}

		[Fact]
		public void GameOverSavesTheRunAndWatchingTheAdContinuesItOnce()
		{
			// A best of 2100 keeps a score of about 520 close enough for the offer, and it stays
			// the best.
			PlayerPrefs.SetInt("BestScore", 2100);
			Load("InfiniteMode");
			Do("wait 10");
			Do("hit Dino(Clone) CactusOne1");
			int score = int.Parse(TextOf("Score"));
			Assert.InRange(score, 505, 540);
			Assert.Null(Find("TxtScore"));
			Assert.Equal("2100", TextOf("BestScore"));
			Assert.Equal(1, PlayerPrefs.GetInt("totalgamesplayed"));
			Assert.Equal(score, PlayerPrefs.GetInt("totalscoreinfinitmode"));
			Assert.Equal(LanguageManager.GetString(LanguageManager.continueInfiniteMode), TextOf("ContinueText"));
			// ShowAd stays at 0 while the offer is open. The later death with no offer raises it
			// to 2.
			Assert.Equal(0, PlayerPrefs.GetInt("ShowAd"));

			Do("click ContinueInfiniteModeMenu(Clone) OnClickYes");
			Assert.Equal(1, Services.VideosShown);
			Assert.Null(Find("ContinueInfiniteModeMenu(Clone)"));
			Assert.Null(Find("GameOverMenu"));
			Assert.Equal(score, Score);
			Do("click GameController OnClickResume", "wait 2");
			Assert.True(Score > score + 100);

			// With every enemy in play a spawn places nothing; a freed one is placed again.
			var ahead = UnityEngine.Camera.main.transform.position + new Vector3(100, 0, 0);
			var cactus = Find("CactusOne1").transform;
			foreach (var e in enemies) { var enemy = Find(e).transform; enemy.parent = null; enemy.position = ahead; }
			Do("wait 2.5");
			// Putting CactusOne1 back under the camera frees it, and within 2.5 s a spawn places
			// it again, which clears its parent.
			cactus.parent = UnityEngine.Camera.main.transform;
			Do("wait 2.5");
			Assert.Null(cactus.parent);

			// A second death in the same run gets no offer, because the one continue is used, so
			// ShowAd rises by 2.
			Do("hit Dino(Clone) CactusOne1");
			Assert.NotNull(Find("GameOverMenu"));
			Assert.Null(Find("ContinueInfiniteModeMenu(Clone)"));
			Assert.Equal(2, PlayerPrefs.GetInt("ShowAd"));
			Assert.Equal(2, PlayerPrefs.GetInt("totalgamesplayed"));
		}

		[Fact]
		public void OfferNeedsAScoreNearTheRecordAndNoHoldsItBackThreeMinutes()
		{
			PlayerPrefs.SetInt("BestScore", 2100);
			Load("InfiniteMode");
			Do("wait 0.1", "hit Dino(Clone) CactusOne1"); // a few points: 2000 short of the record
			Assert.NotNull(Find("GameOverMenu"));
			Assert.Null(Find("ContinueInfiniteModeMenu(Clone)"));
			Assert.Equal(2, PlayerPrefs.GetInt("ShowAd"));

			Do("click GameController OnClickRestart");
			Do("wait 3");
			Do("hit Dino(Clone) CactusOne1");
			// Declining stores a time in TimeInfiniteMode and leaves ShowAd unchanged.
			Do("click ContinueInfiniteModeMenu(Clone) OnClickNo");
			Assert.Null(Find("ContinueInfiniteModeMenu(Clone)"));
			Assert.NotEqual("", PlayerPrefs.GetString("TimeInfiniteMode"));
			Assert.Equal(2, PlayerPrefs.GetInt("ShowAd"));

			Do("click GameController OnClickRestart");
			Do("wait 3");
			// This death comes within three minutes of the refusal, so there is no offer, and
			// ShowAd climbs to 4.
			Do("hit Dino(Clone) CactusOne1");
			Assert.Null(Find("ContinueInfiniteModeMenu(Clone)"));
			Assert.Equal(4, PlayerPrefs.GetInt("ShowAd"));

			// 3.1 minutes back is just past the three-minute wait, so the next near-record death
			// is offered again.
			string threeMinutesAgo = DateTime.Now.AddMinutes(-3.1).ToBinary().ToString();
			PlayerPrefs.SetString("TimeInfiniteMode", threeMinutesAgo);
			Do("click GameController OnClickRestart");
			Do("wait 3");
			Do("hit Dino(Clone) CactusOne1");
			Assert.NotNull(Find("ContinueInfiniteModeMenu(Clone)"));

			Do("key escape"); // back on the offer: no to it, and out to the play menu
			// Back on the offer must raise no error and must store a fresh refusal time before
			// leaving.
			Assert.Empty(Engine.Errors);
			Assert.NotEqual(threeMinutesAgo, PlayerPrefs.GetString("TimeInfiniteMode"));
			Assert.Equal("MenuPlay", Scene);
		}

		[Fact]
		public void PauseResumeRestartShareRankingRateHomeAndTheInterstitial()
		{
			// ShowAd starts at 5, and the first death here shows one interstitial.
			PlayerPrefs.SetInt("ShowAd", 5);
			Load("InfiniteMode");
			Do("wait 1", "key escape");
			Assert.Equal(LanguageManager.GetString(LanguageManager.resume), TextOf("ResumeText"));
			int paused = Score;
			Do("wait 2");
			Assert.Equal(paused, Score);
			// While the game is paused, the dino's body is kinematic.
			Assert.True(Get<Rigidbody2D>("Dino(Clone)").isKinematic);
			Do("click GameController OnClickResume", "wait 1");
			Assert.Null(Find("PauseMenu"));
			Assert.True(Score > paused);

			Do("click GameController ActivatePauseMenu", "click GameController OnClickRestart", "wait 0.1");
			Assert.Equal("InfiniteMode", Scene);
			// The score is read 0.1 s after the restart, so only a few points are expected.
			Assert.InRange(Score, 1, 20);
			Do("hit Dino(Clone) CactusOne1");
			Assert.Equal(1, Services.InterstitialsShown);

			Do("click GameController OnClickShare", "wait 1");
			Assert.Contains("[share] " + LanguageManager.GetString(LanguageManager.shareTitle) + ": " + LanguageManager.GetString(LanguageManager.shareText), Output);
			Do("click GameController OnClickRanking");
			Assert.Contains(LanguageManager.GetString(LanguageManager.errorgoogleplaygames), Output);
			Do("answer positive", "click GameController OnClickRate");
			Assert.NotNull(Find("RatePanel"));
			Do("click GameController OnClickHome");
			Assert.Equal("Main", Scene);
		}
	}
}
