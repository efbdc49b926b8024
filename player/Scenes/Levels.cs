/*
 * Lays out the level scenes. Level1 to Level18 share one builder that places the same course each
 * time, and Level19 gets a closing screen. The course is fixed in world units: a floor, twelve
 * trigger coins, two solid cacti, two solid birds, a checkpoint flag and a finish flag. The canvas
 * and its menus are wired into fields of LevelsGameController and CheckpointController. Only the
 * level text differs between levels.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using static Player.Build;

namespace Player
{
	public static partial class Scenes
	{
		static void RegisterLevels()
		{
			// All eighteen names map to the same Level method, which reads its number back from
			// the active scene's name.
			for (int n = 1; n <= 18; n++) Add("Level" + n, Level);
			Add("Level19", LastLevel);
		}

		/// <summary>
		/// One level: the chosen dino, the floor it jumps and lands on, coins and enemies, the checkpoint flag and the
		/// finish flag, the jump and crouch buttons, the pause, game-over, checkpoint and level-completed menus.
		/// The level number comes from the scene's name into LevelText, where LevelsGameController reads it.
		/// </summary>
		static void Level()
		{
			// "Level7" gives "7"; this builder is registered only for names of that form.
			string number = SceneManager.GetActiveScene().name.Substring("Level".Length);
			Sounds();
			Kept();
			var camera = Camera();
			camera.Add<CameraMove>();
			Obj("Background", camera, "Background", 0, 0, 20).Add<MeshRenderer>().gameObject.Add<MoveBackground>();
			var floorTexture = Obj("FloorTexture", null, "Floor Texture", 0, -4.5f);
			Obj("FloorSprite", floorTexture).Add<SpriteRenderer>(s => { s.sprite = Blank; s.size = new Vector2(20, 1); });
			var floor = Obj("Floor", null, "Floor", 100, -4.6f);
			// The floor's collider is 1000 wide around x 100, spanning -400 to 600. Its 0.2 height
			// puts the top at y -4.5.
			floor.Add<BoxCollider2D>(b => b.size = new Vector2(1000, 0.2f));
			floor.Add<FloorInfiniteMode>();
			Obj("SelectPlayer").Add<SelectPlayer>();

			for (int i = 1; i <= 12; i++)
			{
				// Coins run every 15 units from x 10, all at y -2.5: coin 1 at 10, coin 2 at 25,
				// coin 12 at 175.
				var coin = Thing("Coin" + i, "Coin", 10 + 15 * (i - 1), -2.5f, true);
				coin.Add<Animator>();
				coin.Add<coin>();
			}
			// Enemies are solid colliders at x 40, 70, 130 and 160; the birds sit higher, at y
			// -2.5.
			Thing("Cactus1", "Enemy", 40, -3.8f, false);
			Thing("Bird1", "Bird", 70, -2.5f, false).Add<Animator>();
			Thing("Cactus2", "Enemy", 130, -3.8f, false);
			Thing("Bird2", "Bird", 160, -2.5f, false).Add<Animator>();
			// The checkpoint flag at x 100 and the finish flag at x 200 are triggers, each holding
			// a child sprite as flagUp. The finish flag has no tag.
			var flag = Thing("Flag", "Flag", 100, -3.5f, true).Add<FlagController>();
			flag.flagUp = Obj("FlagUp", flag.gameObject);
			flag.flagUp.Add<SpriteRenderer>(s => s.sprite = Blank);
			var finish = Thing("FinishFlag", null, 200, -3.5f, true).Add<FinishFlag>();
			finish.flagUp = Obj("FinishFlagUp", finish.gameObject);
			finish.flagUp.Add<SpriteRenderer>(s => s.sprite = Blank);

			var canvas = Canvas();
			// The run speed is set to 8 as the controller is added.
			var c = Obj("GameController", null, "GameController").Add<LevelsGameController>(g => g.velocity = 8f);
			Label("LevelText", canvas, "Level " + number, "LevelText");
			c.titleLevel = Label("TitleLevel", canvas).gameObject;
			c.levelAttempt = Label("LevelAttempt", canvas).gameObject;
			// The coin text has no controller field; it carries the TextCoins tag and starts at 0.
			Label("TextCoins", canvas, "0", "TextCoins");
			var pause = Button("BtnPause", canvas, c, "ActivatePauseMenu");
			pause.tag = "btnPause";
			Label("PauseText", pause, "Pause");
			c.jumpButton = Img("BtnJump", canvas).gameObject;
			c.jumpButton.Add<jumpLevels>();
			c.bendButton = Img("BtnBend", canvas).gameObject;
			c.bendButton.Add<bendLevels>();

			c.PauseMenu = Obj("PauseMenu", canvas, active: false);
			Label("PauseTitle", c.PauseMenu, "Pause");
			Label("ResumeText", Button("BtnResume", c.PauseMenu, c, "OnClickResume"), "RESUME");
			Label("MenuText", Button("BtnMenu", c.PauseMenu, c, "OnClickMenu"), "MENU");
			Button("BtnRestart", c.PauseMenu, c, "OnClickRestart");
			Button("BtnHome", c.PauseMenu, c, "OnClickHome");
			Button("BtnRate", c.PauseMenu, c, "OnClickRate");
			Button("BtnRanking", c.PauseMenu, c, "OnClickRanking");

			c.GameOverMenu = Obj("GameOverMenu", canvas, active: false);
			Label("GameOverTitle", c.GameOverMenu, "Game OVER!");
			Label("MenuText", Button("BtnMenu", c.GameOverMenu, c, "OnClickMenu"), "MENU");
			Button("BtnRestart", c.GameOverMenu, c, "OnClickRestart");
			Button("BtnHome", c.GameOverMenu, c, "OnClickHome");

			c.GameCompletedMenu = Obj("GameCompletedMenu", canvas, active: false);
			// All three stars start with the starOff sprite; StarsLevels holds starOn for the lit
			// ones.
			var stars = c.GameCompletedMenu.Add<StarsLevels>(s => s.starOn = new Sprite("starOn"));
			stars.star1 = Img("Star1", c.GameCompletedMenu); stars.star1.sprite = new Sprite("starOff");
			stars.star2 = Img("Star2", c.GameCompletedMenu); stars.star2.sprite = new Sprite("starOff");
			stars.star3 = Img("Star3", c.GameCompletedMenu); stars.star3.sprite = new Sprite("starOff");
			Label("CompletedTitle", c.GameCompletedMenu, "LEVEL COMPLETED!");
			Label("NextText", Button("BtnNext", c.GameCompletedMenu, c, "OnClickNextLevel"), "NEXT");
			Label("MenuText", Button("BtnMenu", c.GameCompletedMenu, c, "OnClickMenu"), "MENU");
			Button("BtnRestart", c.GameCompletedMenu, c, "OnClickRestart");
			Button("BtnHome", c.GameCompletedMenu, c, "OnClickHome");
			Button("BtnRate", c.GameCompletedMenu, c, "OnClickRate");

			// The checkpoint menu's buttons call CheckpointController on the same object, which
			// also carries ShowVideoRewarded. The premium button starts hidden.
			c.WhatToDoMenu = Obj("WhatToDoMenu", canvas, active: false);
			c.WhatToDoMenu.Add<ShowVideoRewarded>();
			var checkpoint = c.WhatToDoMenu.Add<CheckpointController>();
			checkpoint.almostGotIt = Label("AlmostGotIt", c.WhatToDoMenu);
			checkpoint.youHaveCoins = Label("YouHaveCoins", c.WhatToDoMenu);
			checkpoint.btnCoins = Button("BtnCoins", c.WhatToDoMenu, checkpoint, "OnClickBuy");
			checkpoint.btnCoins.Add<AnimateButton>();
			checkpoint.btnWatchVideo = Button("BtnWatchVideo", c.WhatToDoMenu, checkpoint, "OnClickWatchVideo");
			checkpoint.btnPlayPremium = Button("BtnPlayPremium", c.WhatToDoMenu, checkpoint, "OnClickPlayPremium");
			checkpoint.btnPlayPremium.SetActive(false);
			Button("BtnRestartLevel", c.WhatToDoMenu, checkpoint, "OnClickRestart");
		}

		/// <summary>A sprite with a box collider (a trigger for what is passed through, solid for what is hit).</summary>
		static GameObject Thing(string name, string tag, float x, float y, bool trigger)
		{
			// These objects have no parent, so x and y are world positions.
			var go = Obj(name, null, tag, x, y);
			go.Add<SpriteRenderer>(s => s.sprite = Blank);
			go.Add<BoxCollider2D>(b => b.isTrigger = trigger);
			return go;
		}

		/// <summary>The screen after level 18: the congratulations and a way back to MenuPlay.</summary>
		static void LastLevel()
		{
			Sounds();
			Kept();
			Camera();
			var canvas = Canvas();
			var controller = Obj("GameController", null, "GameController");
			// The Congrats label is made inside MenuLastLevel's setup callback, so it exists
			// before the component's field is read.
			controller.Add<MenuLastLevel>(m => m.congrats = Label("Congrats", canvas));
			// The back button calls OnClickMenuButton on a GameControllerMenuLevels added to the
			// same GameController object.
			var back = Button("BtnBack", canvas, controller.Add<GameControllerMenuLevels>(), "OnClickMenuButton");
			back.tag = "btnBack";
			Label("BackText", back);
		}
	}
}
