using System;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class ArmageddonTests : World
	{
		static GameObject Dino => GameObject.FindWithTag("Player");
		static int Score => int.Parse(TextOf("Score"));
		static int Plays(string tag) => GameObject.FindWithTag(tag).GetComponent<AudioSource>().plays;
		static GameObject ContinueMenu => Find("ContinueArmageddonMenu(Clone)");

		static void SaveTime(double minutesAgo)
			=> PlayerPrefs.SetString("TimeArmageddonMode", DateTime.Now.AddMinutes(-minutesAgo).ToBinary().ToString());

		[Fact]
		public void RunStartsHalfASecondInPlacesPlatformsAheadAndRisesByStage()
		{
			UnityEngine.Random.InitState(7);
			Load("Armageddon");
			Do("wait 0.4");
			Assert.Equal(0, Score);
			Do("wait 0.6");
			Assert.InRange(Score, 15, 30);
			Do("wait 6.5");
			var placed = Enumerable.Range(1, 10).Select(i => Find("Platform" + i)).Where(p => p.transform.parent == null).ToList();
			Assert.True(placed.Count >= 2);
			Assert.Contains(placed, p => p.transform.position.x > Dino.transform.position.x + 10);
			Assert.Contains(placed, p => p.GetComponentsInChildren<Transform>().Any(t => t.CompareTag("Enemy") || t.CompareTag("Bird") || t.CompareTag("Coin")));
			int before = Score;
			Do("wait 1");
			Assert.Equal(8.25f, Dino.GetComponent<DinoMove>().GetVelocity());
			Assert.InRange(Score - before, 60, 75);

			// A coin on an anchor is picked up; a platform left behind goes back to the camera, hidden and free.
			Do("trigger Dino(Clone) Coin(Clone)", "trigger Platform2 FloorRecycler");
			Assert.Equal("1", TextOf("CoinsText"));
			Assert.Equal(UnityEngine.Camera.main.transform, Find("Platform2").transform.parent);
			Assert.False(Find("Platform2").GetComponent<SpriteRenderer>().enabled);
		}

		[Fact]
		public void EnemyPassedByTheCameraGoesBackToItAndIsPlacedAgain()
		{
			UnityEngine.Random.InitState(7);
			Load("Armageddon");
			// CactusOne1 is placed on a platform, goes back under the camera once passed and is placed on a new one.
			var enemy = Find("CactusOne1").transform;
			string path = string.Concat(Enumerable.Range(0, 40).Select(_ => { Do("wait 0.5"); return enemy.parent == UnityEngine.Camera.main.transform ? "C" : "P"; }));
			Assert.Matches("P+C+P", path);
		}

		[Fact]
		public void JumpsOnlyOnTheFloorAndACrouchInTheAirPullsDown()
		{
			Load("Armageddon");
			var body = Dino.GetComponent<Rigidbody2D>();
			Do("wait 1.7", "down BtnJump", "down BtnBend");
			Assert.Equal(0, Plays("JumpSound"));
			Assert.Equal(25f, body.gravityScale);
			Do("up BtnBend", "wait 0.4", "down BtnJump");
			Assert.Equal(1f, body.gravityScale);
			Assert.Equal(1, Plays("JumpSound"));
			Assert.Equal(12f, body.velocity.y);

			// A jump from a duck on the ground counts no landing while the feet are still on the floor.
			var triggers = Dino.GetComponent<Animator>().triggers;
			Do("wait 0.1", "down BtnBend", "down BtnJump", "wait 0.1");
			Assert.Equal(2, Plays("JumpSound"));
			Assert.Equal("WalkingToBending", triggers[^1]);
		}

		[Fact]
		public void HitEndsTheRunAndWatchingTheAdContinuesOnResetPlatforms()
		{
			PlayerPrefs.SetInt("BestScoreArmageddon", 1000);
			Load("Armageddon");
			Do("wait 2", "hit Dino(Clone) CactusOne1");
			Assert.True(Find("GameOverMenu").activeSelf);
			Assert.Equal(1, Plays("DieSound"));
			Assert.Equal("1000", TextOf("BestNum"));
			Assert.InRange(int.Parse(TextOf("ScoreNum")), 60, 75);
			Assert.Equal(LanguageManager.continueInfiniteMode[0], TextOf("ContinueText"));
			Assert.Equal(0, PlayerPrefs.GetInt("ShowAd", 0));

			Do("click ContinueArmageddonMenu(Clone) OnClickYes");
			Assert.Contains("[ad] video video played: Finished", Output);
			Assert.Null(ContinueMenu);
			Assert.Null(Find("GameOverMenu"));
			Assert.NotNull(Find("PauseMenu"));
			var start = Find("Platform2");
			Assert.Null(start.transform.parent);
			Assert.Equal(UnityEngine.Camera.main.transform.position.x - 1, start.transform.position.x, 3);
			Assert.True(PlayerPrefs.HasKey("TimeArmageddonMode"));

			float x = Dino.transform.position.x;
			Do("click GameController OnClickResume", "wait 1");
			Assert.True(Dino.transform.position.x > x + 7);
			Assert.NotNull(Find("Score"));
		}

		[Fact]
		public void ContinueIsOfferedOnlyNearTheBestOncePerRunAndThreeMinutesApart()
		{
			// No best of 1000 yet: no offer, the score is the new best and the interstitial count rises by 2.
			Load("Armageddon");
			Do("wait 1", "hit Dino(Clone) CactusOne1");
			Assert.Null(ContinueMenu);
			Assert.Equal(TextOf("ScoreNum"), TextOf("BestNum"));
			Assert.Equal(2, PlayerPrefs.GetInt("ShowAd", 0));

			// Too far below a best of 5000 (the gap allowed is 3500).
			PlayerPrefs.SetInt("BestScoreArmageddon", 5000);
			Do("click GameController OnClickRestart", "wait 1", "hit Dino(Clone) CactusOne1");
			Assert.Null(ContinueMenu);

			// Close to the best, but a continue was declined two minutes ago.
			PlayerPrefs.SetInt("BestScoreArmageddon", 1000);
			SaveTime(2);
			Do("click GameController OnClickRestart", "wait 1", "hit Dino(Clone) CactusOne1");
			Assert.Null(ContinueMenu);

			// Four minutes later it is offered; No closes it and starts the three minutes again.
			SaveTime(4);
			Do("click GameController OnClickRestart", "wait 1", "hit Dino(Clone) CactusOne1");
			Assert.NotNull(ContinueMenu);
			Do("click ContinueArmageddonMenu(Clone) OnClickNo");
			Assert.Null(ContinueMenu);
			Assert.True((DateTime.Now - DateTime.FromBinary(long.Parse(PlayerPrefs.GetString("TimeArmageddonMode")))).TotalMinutes < 1);

			// One continue a run, even when the three minutes have passed.
			SaveTime(4);
			Do("click GameController OnClickRestart", "wait 1", "hit Dino(Clone) CactusOne1", "click ContinueArmageddonMenu(Clone) OnClickYes");
			SaveTime(4);
			Do("click GameController OnClickResume", "wait 0.5", "hit Dino(Clone) CactusTwo1");
			Assert.True(Find("GameOverMenu").activeSelf);
			Assert.Null(ContinueMenu);
		}

		[Fact]
		public void PauseResumeBackRestartShareRankingRateAndHome()
		{
			Load("Armageddon");
			Do("wait 1", "click GameController ActivatePauseMenu");
			Assert.NotNull(Find("PauseMenu"));
			Assert.Null(Find("BtnPause"));
			float x = Dino.transform.position.x;
			int score = Score;
			Do("wait 1");
			Assert.Equal(x, Dino.transform.position.x);
			Assert.Equal(score, Score);
			Do("click GameController OnClickResume", "wait 0.5");
			Assert.Null(Find("PauseMenu"));
			Assert.True(Score > score);

			Do("key escape");
			Assert.NotNull(Find("PauseMenu"));
			Do("click GameController OnClickRestart", "wait 0.2");
			Assert.Equal("Armageddon", Scene);
			Assert.Equal(0, Score);

			Do("wait 1", "hit Dino(Clone) BirdEnemyAbajo", "click GameController OnClickShare", "wait 0.5");
			Assert.Contains("[share] " + LanguageManager.shareTitle[0] + ": " + LanguageManager.shareTextArmageddon[0], Output);
			Do("click GameController OnClickRanking");
			Assert.Equal(LanguageManager.errorgoogleplaygames[0], AndroidNativeFunctions.Alerts.Last().message);
			Do("answer positive", "click GameController OnClickRate");
			Assert.NotNull(Find("RatePanel"));

			// Back, once the run is over, leaves for the play menu; home goes to Main.
			Do("key escape");
			Assert.True(Scene == "MenuPlay" || Output.Contains("Scene 'MenuPlay' couldn't be loaded"));
			Load("Armageddon");
			Do("wait 1", "hit Dino(Clone) CactusOne1", "click GameController OnClickHome");
			Assert.Equal("Main", Scene);
		}
	}
}
