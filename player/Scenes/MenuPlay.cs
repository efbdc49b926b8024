using UnityEngine;
using UnityEngine.UI;
using static Player.Build;

namespace Player
{
	public static partial class Scenes
	{
		static void RegisterMenuPlay()
		{
			Add("MenuPlay", MenuPlay);
			Add("1LevelsMenu", LevelsMenu<Menu1Controller>(1));
			Add("2LevelsMenu", LevelsMenu<Menu2Controller>(2));
			Add("3LevelsMenu", LevelsMenu<Menu3Controller>(3));
			Add("4LevelsMenu", LevelsMenu<Menu4Controller>(4));
			Add("5LevelsMenu", LevelsMenu<Menu5Controller>(5));
			Add("6LevelsMenu", LevelsMenu<Menu6Controller>(6));
		}

		/// <summary>
		/// The mode chooser: eight panels (infinite, Armageddon, six ages) inside the drag panel, each with its
		/// backdrop and dot; all start hidden and the controller shows the one it opens at.
		/// </summary>
		static void MenuPlay()
		{
			Sounds();
			Kept();
			var canvas = Canvas();
			// The controller comes first: the drag panel reads its index when it wakes.
			var controller = Obj("GameController", null, "GameController").Add<MenuPlayGameController>();
			controller.circleWhite = new Sprite("circleWhite");
			controller.circleBlack = new Sprite("circleBlack");

			var bck = new GameObject[8];
			for (int n = 0; n < 8; n++) bck[n] = Img("Background" + n, canvas, false).gameObject;
			controller.bck0 = bck[0]; controller.bck1 = bck[1]; controller.bck2 = bck[2]; controller.bck3 = bck[3];
			controller.bck4 = bck[4]; controller.bck5 = bck[5]; controller.bck6 = bck[6]; controller.bck7 = bck[7];
			controller.cactus = Img("Cactus", canvas, false).gameObject;

			controller.mode = Label("ModeText", canvas);
			Button("BtnBack", canvas, controller, "OnClickMenuButton");
			Button("BtnLeft", canvas, controller, "OnClickLeftArrow");
			Button("BtnRight", canvas, controller, "OnClickRightArrow");

			var dots = Obj("Dots", canvas);
			controller.circles = new GameObject[8];
			for (int n = 0; n < 8; n++) controller.circles[n] = Img("Dot" + n, dots).gameObject;
			foreach (var dot in controller.circles) dot.GetComponent<Image>().sprite = controller.circleWhite;

			var drag = Obj("DragPanel", canvas, "DragPanel");
			var panels = new GameObject[8];
			panels[0] = ModePanel("Infinite", -1, drag, controller, "OnClickInfinitMode");
			panels[1] = ModePanel("Armageddon", 0, drag, controller, "OnClickArmageddon");
			for (int age = 1; age <= 6; age++) panels[age + 1] = ModePanel("Age" + age, age, drag, controller, "OnClick" + age);
			drag.Add<DragToChangeBackground>(d => d.insideDragPanelArray = panels);
		}

		/// <summary>One panel of the drag panel: title, years ago, best score (modes) or levels and stars (ages), play button.</summary>
		static GameObject ModePanel(string name, int levelNumber, GameObject drag, MenuPlayGameController controller, string play)
		{
			var panel = Obj(name + "Panel", drag, active: false);
			var info = panel.Add<InsideDragPanelController>(p => p.levelNumber = levelNumber);
			info.level = Label(name + "Title", panel);
			info.yearsago = Label(name + "Years", panel);
			if (levelNumber <= 0) info.bestScore = Label(name + "Best", panel);
			else
			{
				info.levelscompleted = Label(name + "Levels", panel, "0 / 3");
				info.starsObtained = Label(name + "Stars", panel, "0 / 9");
			}
			Button("BtnPlay" + name, panel, controller, play);
			return panel;
		}

		/// <summary>
		/// The levels menu of an age: three levels (3 × age - 2 to 3 × age), each with its name, three stars
		/// (off until lit) and a padlock (shown until opened), and the back button to MenuPlay.
		/// </summary>
		static System.Action LevelsMenu<T>(int age) where T : MonoBehaviour => () =>
		{
			Sounds();
			Kept();
			var canvas = Canvas();
			var controller = Obj("GameController", null, "GameController").Add<T>();
			void Set(string field, object value) => typeof(T).GetField(field).SetValue(controller, value);
			var starOff = new Sprite("starOff");
			Set("starOn", new Sprite("starOn"));
			for (int n = 1; n <= 3; n++)
			{
				int level = 3 * (age - 1) + n;
				var button = Button("BtnLevel" + level, canvas, controller, "OnClickLevel" + level);
				Set("txt" + n, Label("Level" + level + "Text", button));
				for (int s = 1; s <= 3; s++)
				{
					var star = Img("Level" + level + "Star" + s, button);
					star.sprite = starOff;
					Set("star" + (3 * (n - 1) + s), star);
				}
				Set("padlock" + n, Img("Padlock" + level, button).gameObject);
			}
			Set("txtMenu", Label("MenuText", Button("BtnMenu", canvas, controller, "OnClickBack")));
		};
	}
}
