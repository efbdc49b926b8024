/*
 * Lays out the endless-run scene in code. The builder, registered under InfiniteMode, places
 * sounds, the kept music and ads objects, the long floor, the edge triggers and the canvas UI. It
 * also places a camera carrying the background, moon, pooled enemies and spawners. Each piece is
 * then stored in a field of InfinitModeGameController. The enemy spawner, money spawner and moon
 * start inactive, so only the controller's references reach them. A second builder makes the
 * continue offer as a prefab.
 */
using UnityEngine;
using UnityEngine.UI;
using static Player.Build;

namespace Player
{
	public static partial class Scenes
	{
		static void RegisterInfiniteMode()
		{
			Add("InfiniteMode", InfiniteMode);
		}

		/// <summary>
		/// The endless run: the chosen dino, the camera with its tinted background, moon and spawners (enemy pool, coins,
		/// clouds), the floor, the jump and crouch buttons, the running texts, and the pause and game-over menus.
		/// </summary>
		static void InfiniteMode()
		{
			Sounds();
			Kept();
			Obj("SelectPlayer").Add<SelectPlayer>();
			var camera = Camera();
			camera.Add<CameraMove>();
			Obj("Background", camera, null, 0, 0, 20).Add<MeshRenderer>(m => m.material.SetColor("_TintColor", Color.black));
			var moon = Obj("Moon", camera, null, 6, 3, 10, active: false);
			moon.Add<SpriteRenderer>(s => s.sprite = Blank);

			var floor = Obj("FloorTexture", null, "Floor Texture", 0, -4.5f);
			Obj("FloorSprite", floor).Add<SpriteRenderer>(s => { s.sprite = Blank; s.size = new Vector2(20, 1); });
			// The collider is 1000 wide and 0.2 tall around y -4.6, so its top lies at -4.5, level
			// with the floor texture.
			Body("Floor", null, "Floor", 0, -4.6f).GetComponent<BoxCollider2D>().size = new Vector2(1000, 0.2f);

			// The enemy pool: free enemies wait under the camera, off screen to the left.
			GameObject Enemy(string name, string tag, float y, float width)
			{
				// Each pooled enemy sits at local x -25 under the camera, so it moves with the
				// camera while it waits.
				var e = Obj(name, camera, tag, -25, y, 10);
				e.Add<BoxCollider2D>();
				// The polygon collider, the child sprite and a bird's animator start disabled;
				// only the box collider is enabled from the start.
				e.Add<PolygonCollider2D>(p => p.enabled = false);
				Obj("Sprite", e).Add<SpriteRenderer>(s => { s.sprite = Blank; s.size = new Vector2(width, 1); s.enabled = false; });
				if (tag == "Bird") e.Add<Animator>(a => a.enabled = false);
				return e;
			}
			var spawner = Obj("EnemySpawner", null, null, 0, 0, 0, active: false).Add<EnemySpawner>();
			// Cacti stand at y -3.9, with sprite widths from 0.5 to 2 by size; the three birds fly
			// at -2.9, -3.4 and -4.25.
			spawner.cactusOne1 = Enemy("CactusOne1", "Enemy", -3.9f, 0.5f);
			spawner.cactusOne2 = Enemy("CactusOne2", "Enemy", -3.9f, 0.5f);
			spawner.cactusTwo1 = Enemy("CactusTwo1", "Enemy", -3.9f, 1f);
			spawner.cactusTwo2 = Enemy("CactusTwo2", "Enemy", -3.9f, 1f);
			spawner.cactusThree1 = Enemy("CactusThree1", "Enemy", -3.9f, 1.5f);
			spawner.cactusThree2 = Enemy("CactusThree2", "Enemy", -3.9f, 1.5f);
			spawner.cactusFour1 = Enemy("CactusFour1", "Enemy", -3.9f, 2f);
			spawner.cactusFour2 = Enemy("CactusFour2", "Enemy", -3.9f, 2f);
			spawner.birdEnemyArriba = Enemy("BirdEnemyArriba", "Bird", -2.9f, 1f);
			spawner.birdEnemyEnmedio = Enemy("BirdEnemyEnmedio", "Bird", -3.4f, 1f);
			spawner.birdEnemyAbajo = Enemy("BirdEnemyAbajo", "Bird", -4.25f, 1f);

			// The coin is built as an asset, not placed in the scene. Its box collider is a
			// trigger, and MoneySpawner holds it as money.
			var coin = Engine.BuildAsset(() =>
			{
				var c = Obj("Coin", null, "Coin");
				c.Add<SpriteRenderer>(s => s.sprite = Blank);
				c.Add<BoxCollider2D>(b => b.isTrigger = true);
				c.Add<Animator>();
				c.Add<coin>();
				return c;
			});
			var money = Obj("MoneySpawner", camera, null, 14, 0, 10, active: false);
			money.Add<MoneySpawner>(m => m.money = coin);
			// Clouds are an asset too: a body that BirdSpawner receives, with velocity 1 and spawn
			// time 5.
			var cloud = Engine.BuildAsset(() => { var c = Body("Cloud", null, "Cloud"); c.Add<BirdMove>(); return c; });
			// Unlike the enemy and money spawners, the cloud spawner starts active.
			var clouds = Obj("CloudSpawner", camera, "CloudSpawner", 14, 0, 10);
			clouds.Add<BirdSpawner>(s => { s.bird = cloud; s.velocityBird = 1f; s.timeSpawning = 5f; });

			// Triggers at the screen's edges: enemies show as they come in and go back to the pool once passed; what is left behind is destroyed.
			EdgeTrigger<ActivatePolygonColliders>("ActivatePolygonColliders", camera, 12, "ActivatePolygonColliders");
			EdgeTrigger<EnemyToParent>("EnemyToParent", camera, -12);
			EdgeTrigger<Destroyer>("Destroyer", camera, -14);

			var canvas = Canvas();
			var controller = Obj("GameController", null, "GameController").Add<InfinitModeGameController>();
			controller.enemySpawner = spawner.gameObject;
			controller.moneySpawner = money;
			controller.cloudSpawner = clouds;
			controller.moon = moon;

			// Both score fields hold the same Text, so writing either changes one label.
			controller.txtPuntuacion = controller.txtPuntuacioon = Label("TxtScore", canvas, "0");
			controller.txtCoinss = Label("TxtCoins", Img("TextCoins", canvas).gameObject);
			// The TextCoins tag goes on the image that holds the coin text, not on the text
			// itself.
			controller.txtCoinss.transform.parent.gameObject.tag = "TextCoins";
			var btnPause = Button("BtnPause", canvas, controller, "ActivatePauseMenu");
			btnPause.tag = "btnPause";
			controller.pause = Label("PauseText", btnPause);
			Img("BtnJump", canvas).gameObject.Add<jump>();
			Img("BtnBend", canvas).gameObject.Add<bend>();
			// The continue button starts hidden; the controller holds it to show it later.
			controller.OnContinueButton = Button("BtnContinue", canvas, controller, "OnClickResume");
			controller.OnContinueButton.SetActive(false);

			var pauseMenu = Obj("PauseMenu", canvas, active: false);
			controller.pausetwo = Label("PauseTitle", pauseMenu);
			controller.resume = Label("ResumeText", Button("BtnResume", pauseMenu, controller, "OnClickResume"));
			Button("BtnRestart", pauseMenu, controller, "OnClickRestart");
			Button("BtnHome", pauseMenu, controller, "OnClickHome");
			controller.PauseMenu = pauseMenu;

			var gameOver = Obj("GameOverMenu", canvas, active: false);
			controller.scoree = Label("ScoreLabel", gameOver);
			// Score and BestScore have no controller field; they carry tags of the same names
			// instead.
			Label("Score", gameOver, tag: "Score");
			controller.best = Label("BestLabel", gameOver);
			Label("BestScore", gameOver, tag: "BestScore");
			Button("BtnRestart", gameOver, controller, "OnClickRestart");
			Button("BtnHome", gameOver, controller, "OnClickHome");
			Button("BtnShare", gameOver, controller, "OnClickShare");
			Button("BtnRanking", gameOver, controller, "OnClickRanking");
			Button("BtnRate", gameOver, controller, "OnClickRate");
			controller.GameOverMenu = gameOver;
		}
	}

	public static partial class Prefabs
	{
		/// <summary>The continue offer of the endless run: its text, Yes (a rewarded video) and No.</summary>
		static void RegisterContinueInfiniteModeMenu()
		{
			// The menu holds its controller and ShowVideoRewarded side by side; Yes and No call
			// OnClickYes and OnClickNo on that controller.
			Add("ContinueInfiniteModeMenu", () =>
			{
				var menu = Obj("ContinueInfiniteModeMenu");
				var c = menu.Add<ContinueInfiniteModeController>();
				menu.Add<ShowVideoRewarded>();
				c.thisText = Label("ContinueText", menu);
				c.textYes = Label("YesText", Button("BtnYes", menu, c, "OnClickYes"));
				c.textNo = Label("NoText", Button("BtnNo", menu, c, "OnClickNo"));
				return menu;
			});
		}
	}
}
