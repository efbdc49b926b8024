using UnityEngine;
using static Player.Build;

namespace Player
{
	public static partial class Scenes
	{
		static void RegisterTutorial()
		{
			Add("Tutorial", Tutorial);
		}

		/// <summary>
		/// The tutorial: the chosen dino on a floor that jumps and crouches it, a cactus and a bird ahead, a trigger in
		/// front of the player (the cactus asks for a jump there) and one behind it (an enemy there has been cleared),
		/// the jump and crouch buttons with their hints, and the controller that leads the steps.
		/// </summary>
		static void Tutorial()
		{
			Sounds();
			Obj("SelectPlayer").Add<SelectPlayer>();
			var camera = Camera();
			camera.Add<CameraMove>();
			var floor = Body("Floor", null, "Floor", 0, -4.6f);
			floor.GetComponent<BoxCollider2D>().size = new Vector2(1000, 0.2f);
			floor.Add<FloorInfiniteMode>();

			var cactus = Body("Cactus", null, "Enemy", 4, -3.9f);
			var bird = Body("Bird", null, "Bird", 8, -3f);

			Obj("AheadTrigger", camera, null, -3, 0, 10).Add<BoxCollider2D>(b => { b.isTrigger = true; b.size = new Vector2(0.2f, 20); })
				.gameObject.Add<OnTouchCactusTutorial>();
			var behind = Obj("BehindTrigger", camera, null, -8, 0, 10);
			behind.Add<BoxCollider2D>(b => { b.isTrigger = true; b.size = new Vector2(0.2f, 20); });
			behind.Add<OnCollideCactusTutorial>();
			behind.Add<OnCollideBirdsTutorial>();
			behind.Add<OnTouchBirdsTutorial>();

			var canvas = Canvas();
			var tutorial = Label("TxtTutorial", canvas);
			var jump = Img("BtnJump", canvas).gameObject;
			jump.Add<JumpTutorial>();
			var bend = Img("BtnBend", canvas).gameObject;
			bend.Add<BendTutorial>();

			Obj("GameController", null, "GameController").Add<TutorialGameController>(t =>
			{
				t.txtTutorial = tutorial;
				t.txtJump = Label("TxtJump", jump);
				t.txtBend = Label("TxtBend", bend);
				t.jumpButton = jump;
				t.bendButton = bend;
				t.cactus = cactus;
				t.bird = bird;
			});
		}
	}
}
