/*
 * Builds prefab assets in code and registers them with Resources under the paths the scripts load.
 * Register finds the non-public static methods whose names start with "Register" by reflection and
 * invokes each, so any partial file adds prefabs just by declaring one. Add passes each builder
 * through Engine.BuildAsset before registering it.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using static Player.Build;

namespace Player
{
	/// <summary>The prefabs the scripts load from Resources. Each Register* method adds some.</summary>
	public static partial class Prefabs
	{
		public static void Register()
		{
			// Only non-public methods are searched, so the public Register is not found and cannot
			// call itself.
			foreach (var m in typeof(Prefabs).GetMethods(BindingFlags.Static | BindingFlags.NonPublic).Where(m => m.Name.StartsWith("Register")))
				m.Invoke(null, null);
		}

		static void Add(string path, System.Func<GameObject> build) => Resources.Register(path, Engine.BuildAsset(build));

		static readonly string[] dinos = { "Dino", "Velociraptor", "Stegosaurus", "Red T-Rex", "Spinosaurus", "Triceratops", "Trachodon", "Pink Trachodon", "Saurolophus", "Rainbow T-Rex", "Parasaurolophus" };

		/// <summary>The eleven dinos, each as every mode uses it; its feet child is where jumps and ground checks start.</summary>
		static void RegisterDinos()
		{
			// The foreach variable is fresh each pass, so each lambda builds its dino with its own
			// name.
			foreach (string name in dinos)
				Add(name, () =>
				{
					var dino = Body(name, null, "Player");
					dino.Add<Animator>();
					dino.Add<DinoMove>();
					dino.Add<DinoInfinitMode>();
					dino.Add<ArmageddonPlayerController>();
					// The feet sit 0.9 below the dino's centre, with a thin 0.5 by 0.1 trigger.
					var feet = Obj("Feet", dino, "piesJugador", 0, -0.9f);
					feet.Add<BoxCollider2D>(b => { b.isTrigger = true; b.size = new Vector2(0.5f, 0.1f); });
					feet.Add<FeetPlayer>();
					return dino;
				});
		}

		/// <summary>The rate prompt: a holder whose child carries RateController, five stars and the two buttons.</summary>
		static void RegisterRateMenu()
		{
			Add("RateMenu", () =>
			{
				var holder = Obj("RateMenu");
				var menu = Obj("RatePanel", holder);
				var rate = menu.Add<RateController>();
				rate.starOn = new Sprite("starOn");
				rate.starOff = new Sprite("starOff");
				var stars = new Image[5];
				for (int i = 0; i < 5; i++)
				{
					// Star i+1 calls OnClickStar(i+1): for i = 0, Star1 calls OnClickStar1.
					var star = Button("Star" + (i + 1), menu, rate, "OnClickStar" + (i + 1));
					stars[i] = star.GetComponent<Image>();
					stars[i].sprite = rate.starOff;
				}
				rate.star1 = stars[0]; rate.star2 = stars[1]; rate.star3 = stars[2]; rate.star4 = stars[3]; rate.star5 = stars[4];
				var btnRate = Button("BtnRate", menu, rate, "OnClickRate");
				// The rate text sits under an extra RateLabel child, while the feedback text is a
				// direct child of its button.
				rate.rate = Label("RateText", Obj("RateLabel", btnRate));
				var btnFeedback = Button("BtnFeedback", menu, rate, "OnClickSendFeedback");
				rate.sendfeedback = Label("FeedbackText", btnFeedback);
				// Both answer buttons start hidden; the close button stays shown.
				btnRate.SetActive(false);
				btnFeedback.SetActive(false);
				Button("BtnClose", menu, rate, "OnClickCloseButton");
				return holder;
			});
		}
	}
}
