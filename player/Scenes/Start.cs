/*
 * Builds the splash and main menu scenes. The splash hands a progress bar to its controller. The
 * main menu carries a running backdrop on the camera, with spawners to the right at x 12 and an
 * edge trigger to the left at x -14; the bird and cloud templates are built once and given to the
 * spawners. Over the backdrop the canvas holds the main panel and three hidden panels (settings,
 * stats and rankings). These panels are stored in the controllers.
 */
using UnityEngine;
using UnityEngine.UI;
using static Player.Build;

namespace Player
{
	public static partial class Scenes
	{
		static void RegisterStart()
		{
			Add("Splash", Splash);
			// Registered as "Main", the name the My Dino back button loads.
			Add("Main", MainMenu);
		}

		static void Splash()
		{
			Camera();
			Kept();
			var canvas = Canvas();
			var bar = Obj("ProgressBar", canvas).Add<Slider>();
			Obj("GameController", null, "GameController").Add<SplashScreenGameController>(s => s.progressBar = bar);
		}

		/// <summary>The main menu over the running backdrop: a dino, birds, clouds, decorative dinos, floor and background.</summary>
		static void MainMenu()
		{
			Sounds();
			// Kept returns the object the music button below calls OnClickToggleMusic on.
			var music = Kept();
			var camera = Camera();
			camera.Add<CameraMove>();
			// The background is a child of the camera at z 20, so it moves with the camera and
			// sits behind the scene.
			Obj("Background", camera, "Background", 0, 0, 20).Add<MeshRenderer>().gameObject.Add<MoveBackground>();
			var floor = Obj("FloorTexture", null, "Floor Texture", 0, -4.5f);
			floor.Add<FloorTextureMove>(f => f.velocidad = 5f);
			Obj("FloorSprite", floor).Add<SpriteRenderer>(s => { s.sprite = Blank; s.size = new Vector2(20, 1); });
			// The floor collider is 1000 wide and 0.2 tall, just under the floor texture at -4.5.
			Body("Floor", null, "Floor", 0, -4.6f).GetComponent<BoxCollider2D>().size = new Vector2(1000, 0.2f);

			// The bird and cloud are built through Engine.BuildAsset and handed to the spawners
			// rather than placed in the scene.
			var bird = Engine.BuildAsset(() =>
			{
				var b = Body("Bird", null, "Bird");
				b.Add<Animator>(a => a.enabled = false);
				b.Add<BirdMove>();
				return b;
			});
			var cloud = Engine.BuildAsset(() => { var c = Body("Cloud", null, "Cloud"); c.Add<BirdMove>(); return c; });
			// Both spawners use BirdSpawner. Birds get speed 3 and a 7 spawn time; clouds are
			// slower at 1 and spawn every 5.
			Obj("BirdSpawner", camera, "BirdSpawner", 12, 0, 10).Add<BirdSpawner>(s => { s.bird = bird; s.velocityBird = 3f; s.timeSpawning = 7f; });
			Obj("CloudSpawner", camera, "CloudSpawner", 12, 0, 10).Add<BirdSpawner>(s => { s.bird = cloud; s.velocityBird = 1f; s.timeSpawning = 5f; });
			Obj("DinoSpawner", camera, "DinoSpawner", 12, 0, 10).Add<DinoSpawner>();
			// The Destroyer trigger rides 14 to the left of the camera, across from the spawners
			// at 12.
			EdgeTrigger<Destroyer>("Destroyer", camera, -14);

			var canvas = Canvas();
			var controller = Obj("GameController", null, "GameController").Add<GameControllerMain>();
			var main = Obj("MainPanel", canvas);
			Button("BtnPlay", main, controller, "OnClickPlayButton");
			Button("BtnMyDino", main, controller, "OnClickMyDinoButton");
			Button("BtnShop", main, controller, "OnClickShopButton");
			Button("BtnSettings", main, controller, "OnClickSettingsButton");
			// The stats button is kept because the stats controller is given a reference to it.
			var btnStats = Button("BtnStats", main, controller, "OnClickStatsButton");
			Button("BtnRankings", main, controller, "OnClickLeaderboardButton");
			Button("BtnAchievements", main, controller, "OnClickAchievementsButton");

			var settings = Obj("SettingsPanel", canvas, active: false);
			Button("BtnMusic", settings, music, "OnClickToggleMusic");
			// In one click, the back button hides settings and, through a second persistent call,
			// shows the main panel.
			Button("BtnBackSettings", settings, settings, "SetActive", "false").GetComponent<Button>().onClick.AddPersistentCall(main, "SetActive", "true");

			var stats = Obj("StatsPanel", canvas, active: false);
			// The stats controller lives on its own panel and is given both panels and the stats
			// button.
			var s = stats.Add<StatsGameController>();
			s.back = Label("BackText", Button("BtnBack", stats, s, "OnClickBackButton"));
			s.stats = Label("StatsTitle", stats);
			s.totalJumps = Label("TotalJumps", stats); s.totalJumpsNum = Label("TotalJumpsNum", stats);
			s.totalBends = Label("TotalBends", stats); s.totalBendsNum = Label("TotalBendsNum", stats);
			s.totalCoins = Label("TotalCoins", stats); s.totalCoinsNum = Label("TotalCoinsNum", stats);
			s.totalGamesPlayed = Label("TotalGamesPlayed", stats); s.totalGamesPlayedNum = Label("TotalGamesPlayedNum", stats);
			s.totalScore = Label("TotalScore", stats); s.totalScoreNum = Label("TotalScoreNum", stats);
			s.mainCanvas = main; s.statsCanvas = stats; s.btnStats = btnStats;

			// Each ranking button's label is kept in the main controller, next to the menu itself.
			var rankings = Obj("RankingsMenu", canvas, active: false);
			controller.rankingnormalmode = Label("RankingNormalMode", Button("BtnRankingNormalMode", rankings, controller, "OnClickRankingNormalMode"));
			controller.rankinglevels = Label("RankingLevels", Button("BtnRankingLevels", rankings, controller, "OnClickRankingLevels"));
			controller.rankingarmageddon = Label("RankingArmageddon", Button("BtnRankingArmageddon", rankings, controller, "OnClickRankingArmageddon"));
			Button("BtnCloseRankings", rankings, controller, "OnClickCloseRankings");
			controller.RankingsMenu = rankings;
			controller.mainCanvas = main;
			controller.settingsCanvas = settings;
			controller.statsCanvas = stats;
		}
	}
}
