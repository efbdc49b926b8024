using UnityEngine;
using static Player.Build;

namespace Player
{
	public static partial class Scenes
	{
		static void RegisterArmageddon()
		{
			Add("Armageddon", Armageddon);
		}

		/// <summary>Platform widths, Platform1 to Platform10, and how many anchors each holds (as platformSpawner's arrays).</summary>
		static readonly float[] platformWidths = { 8, 16, 9, 10, 10, 14, 8, 16, 12, 8 };
		static readonly int[] platformAnchors = { 0, 2, 0, 2, 2, 4, 0, 5, 3, 1 };

		/// <summary>
		/// The run on platforms: the chosen dino, the camera carrying the pooled platforms, cacti and birds, the floor- and enemy-recycling
		/// and activating triggers, the inactive platform spawner, the jump and crouch buttons, the score, coins, pause and
		/// game-over menus. Platform2 is the starting ground under the dino.
		/// </summary>
		static void Armageddon()
		{
			Sounds();
			Kept();
			var camera = Camera();
			camera.Add<CameraMove>();
			Obj("Background", camera, "Background", 0, 0, 20).Add<MeshRenderer>().gameObject.Add<MoveBackground>();
			EdgeTrigger<EnemyToParentArmageddon>("FloorRecycler", camera, -26);
			EdgeTrigger<EnemyToParent>("EnemyToParent", camera, -12);
			EdgeTrigger<ActivatePolygonColliders>("Activator", camera, 12, "ActivatePolygonColliders");

			// Free platforms wait under the camera, hidden, as ReiniciarPlataformas leaves them. Nothing falls here, so each
			// platform's box reaches up to the height the dino runs at (its feet at y -0.9) from any spawn height.
			var platforms = new GameObject[10];
			var anchors = new GameObject[10][];
			for (int i = 0; i < 10; i++)
			{
				float w = platformWidths[i];
				var p = Obj("Platform" + (i + 1), camera, "Floor", -45, -3, 10);
				p.layer = LayerMask.NameToLayer("Floor");
				p.Add<SpriteRenderer>(s => { s.sprite = Blank; s.size = new Vector2(w, 1); s.enabled = false; });
				p.Add<BoxCollider2D>(b => b.size = new Vector2(w, 7));
				anchors[i] = new GameObject[platformAnchors[i]];
				for (int k = 0; k < anchors[i].Length; k++)
					anchors[i][k] = Obj("Platform" + (i + 1) + "Anchor" + (k + 1), p, null, -w / 2 + w * (k + 1) / (anchors[i].Length + 1), 1);
				platforms[i] = p;
			}
			platforms[1].transform.SetParent(null);
			platforms[1].transform.position = new Vector3(-1, -3.4f, 0);
			platforms[1].GetComponent<SpriteRenderer>().enabled = true;

			GameObject Enemy(string name, string tag)
			{
				var e = Obj(name, camera, tag, -30, 0, 10);
				e.Add<SpriteRenderer>(s => { s.sprite = Blank; s.enabled = false; });
				e.Add<BoxCollider2D>();
				e.Add<PolygonCollider2D>(c => c.enabled = false);
				if (tag == "Bird") e.Add<Animator>(a => a.enabled = false);
				return e;
			}
			var coin = Engine.BuildAsset(() =>
			{
				var c = Obj("Coin", null, "Coin");
				c.Add<SpriteRenderer>(s => { s.sprite = Blank; s.enabled = false; });
				c.Add<Animator>(a => a.enabled = false);
				c.Add<CircleCollider2D>(b => b.isTrigger = true);
				c.Add<coin>();
				return c;
			});
			var spawner = Obj("PlatformSpawner", null, null, 0, 0, 0, false).Add<platformSpawner>(s =>
			{
				s.plataformas = platforms;
				s.coin = coin;
				s.cactusOne1 = Enemy("CactusOne1", "Enemy"); s.cactusOne2 = Enemy("CactusOne2", "Enemy");
				s.cactusTwo1 = Enemy("CactusTwo1", "Enemy"); s.cactusTwo2 = Enemy("CactusTwo2", "Enemy");
				s.cactusThree1 = Enemy("CactusThree1", "Enemy"); s.cactusThree2 = Enemy("CactusThree2", "Enemy");
				s.cactusFour1 = Enemy("CactusFour1", "Enemy");
				s.birdEnemyAbajo = Enemy("BirdEnemyAbajo", "Bird");
				s.birdEnemyEnmedio = Enemy("BirdEnemyEnmedio", "Bird");
				s.birdEnemyArriba = Enemy("BirdEnemyArriba", "Bird");
				s.objetosPlataformaDos = anchors[1]; s.objetosPlataformaCuatro = anchors[3]; s.objetosPlataformaCinco = anchors[4];
				s.objetosPlataformaSeis = anchors[5]; s.objetosPlataformaOcho = anchors[7]; s.objetosPlataformaNueve = anchors[8];
				s.objetosPlataformaDiez = anchors[9];
			});
			Obj("SelectPlayer").Add<SelectPlayer>();

			var canvas = Canvas();
			var game = Obj("GameController", null, "GameController").Add<ArmageddonGameController>();
			game.platformSpawner = spawner.gameObject;
			game.textPuntuacion = Label("Score", canvas, "0");
			game.textCoins = Label("CoinsText", Obj("CoinsPanel", canvas, "TextCoins"));
			game.buttonPause = Button("BtnPause", canvas, game, "ActivatePauseMenu");
			game.pausetwo = Label("PauseButtonText", game.buttonPause);
			Img("BtnJump", canvas).gameObject.Add<jumpArmageddon>();
			Img("BtnBend", canvas).gameObject.Add<bendArmageddon>();

			game.PauseMenu = Obj("PauseMenu", canvas, active: false);
			game.pause = Label("PauseTitle", game.PauseMenu);
			game.resume = Label("ResumeText", Button("BtnResume", game.PauseMenu, game, "OnClickResume"));
			Button("BtnPauseRestart", game.PauseMenu, game, "OnClickRestart");
			Button("BtnPauseHome", game.PauseMenu, game, "OnClickHome");

			game.GameOverMenu = Obj("GameOverMenu", canvas, active: false);
			game.scoree = Label("ScoreTitle", game.GameOverMenu);
			game.txtScore = Label("ScoreNum", game.GameOverMenu);
			game.best = Label("BestTitle", game.GameOverMenu);
			game.txtBest = Label("BestNum", game.GameOverMenu);
			Button("BtnRestart", game.GameOverMenu, game, "OnClickRestart");
			Button("BtnHome", game.GameOverMenu, game, "OnClickHome");
			Button("BtnMenu", game.GameOverMenu, game, "OnClickBack");
			Button("BtnShare", game.GameOverMenu, game, "OnClickShare");
			Button("BtnRanking", game.GameOverMenu, game, "OnClickRanking");
			Button("BtnRate", game.GameOverMenu, game, "OnClickRate");
		}
	}

	public static partial class Prefabs
	{
		/// <summary>The continue offer of Armageddon: its text and yes (rewarded video) and no buttons.</summary>
		static void RegisterContinueArmageddonMenu()
		{
			Add("ContinueArmageddonMenu", () =>
			{
				var menu = Obj("ContinueArmageddonMenu");
				var m = menu.Add<ContinueArmageddonMenu>();
				menu.Add<ShowVideoRewarded>();
				m.thisText = Label("ContinueText", menu);
				m.textYes = Label("YesText", Button("BtnYes", menu, m, "OnClickYes"));
				m.textNo = Label("NoText", Button("BtnNo", menu, m, "OnClickNo"));
				return menu;
			});
		}
	}
}
