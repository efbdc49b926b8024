/*
 * Tests the MenuPlay carousel and the levels menus it opens. Open loads a scene and waits briefly,
 * and Arrow clicks an arrow and waits a second per step so each slide finishes. Small helpers read
 * whether an object exists, an image's sprite name and a local x position. The panels run in the
 * order Infinite, Armageddon, then Age1 to Age6, each with its own dot and background. Best
 * scores, best level and stars are set in PlayerPrefs before Open so the panels read them on load.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	public class MenuPlayTests : World
	{
		static bool Shown(string name) => Find(name) != null;
		static string SpriteOf(string name) => Get<Image>(name).sprite.name;
		/// <summary>
		/// A panel at rest reads 0 here, meaning it sits at its parent's origin after a slide or a
		/// snap back.
		/// </summary>
		static float X(string name) => Find(name).transform.localPosition.x;

		void Open(string scene)
		{
			Load(scene);
			Do("wait 0.1");
		}

		void Arrow(string method, int times = 1)
		{
			for (int n = 0; n < times; n++) Do("click GameController " + method, "wait 1");
		}

		[Fact]
		public void MenuPlayArrowsCycleTheEightPanelsAndBackGoesToMain()
		{
			Start();
			// TutorialCompleted is set so the play button leads straight to MenuPlay.
			PlayerPrefs.SetInt("TutorialCompleted", 1);
			Do("wait 2", "click GameController OnClickPlayButton", "wait 1");
			Assert.Equal("MenuPlay", Scene);
			// Eight right steps wrap past Age6 back to Infinite, and one left step wraps the other
			// way to Age6 with Dot7 black and Dot0 white.
			Arrow("OnClickRightArrow", 8);
			Assert.True(Shown("InfinitePanel") && Shown("Background0") && Shown("Cactus"));
			Assert.False(Shown("Background7") || Shown("Age6Panel"));
			Assert.Equal("circleBlack", SpriteOf("Dot0"));
			Assert.Equal(0f, X("InfinitePanel"));
			Arrow("OnClickLeftArrow");
			Assert.True(Shown("Age6Panel") && Shown("Background7"));
			Assert.False(Shown("InfinitePanel") || Shown("Cactus"));
			// Age panels show the levels mode text, while the Infinite and Armageddon panels show
			// the infinite mode text.
			Assert.Equal(LanguageManager.GetString(LanguageManager.levelsmode), TextOf("ModeText"));
			Assert.Equal("circleBlack", SpriteOf("Dot7"));
			Assert.Equal("circleWhite", SpriteOf("Dot0"));
			Do("click GameController OnClickMenuButton", "wait 1");
			Assert.Equal("Main", Scene);
		}

		[Fact]
		public void OnlyASwipeOfMoreThan100PixelsChangesPanel()
		{
			Open("MenuPlay");
			// A negative swipe of 150 moves forward and a positive one moves back. Swipes of 60
			// either way leave the panel in place and snap it back to x 0.
			Do("swipe DragPanel -150", "wait 1");
			Assert.True(Shown("ArmageddonPanel"));
			Do("swipe DragPanel 60", "wait 1");
			Assert.True(Shown("ArmageddonPanel"));
			Assert.Equal(0f, X("ArmageddonPanel"));
			Do("swipe DragPanel -60", "wait 1");
			Assert.True(Shown("ArmageddonPanel"));
			Assert.Equal(0f, X("ArmageddonPanel"));
			Do("swipe DragPanel 150", "wait 1");
			Assert.True(Shown("InfinitePanel"));
			Assert.False(Shown("ArmageddonPanel"));
		}

		[Fact]
		public void PanelsShowBestScoresLevelsAndStarsFromThePreferences()
		{
			// With best level 5, Age1 shows 3 / 3 levels but 0 / 9 stars, since levels 1 to 3 have
			// none stored. Age2 counts levels 4 and 5 as 2 / 3 and 3 + 2 = 5 stars.
			PlayerPrefs.SetInt("BestScore", 321);
			PlayerPrefs.SetInt("BestScoreArmageddon", 45);
			PlayerPrefs.SetInt("Level", 5);
			PlayerPrefs.SetInt("Level4", 3);
			PlayerPrefs.SetInt("Level5", 2);
			Open("MenuPlay");
			string best = LanguageManager.GetString(LanguageManager.bestscore);
			Assert.Equal(LanguageManager.GetString(LanguageManager.infinitemode), TextOf("ModeText"));
			Assert.Equal(best + 321, TextOf("InfiniteBest"));
			Arrow("OnClickRightArrow");
			Assert.Equal(best + 45, TextOf("ArmageddonBest"));
			Assert.Equal(LanguageManager.GetString(LanguageManager.infinitemode), TextOf("ModeText"));
			Arrow("OnClickRightArrow");
			Assert.Equal("3 / 3", TextOf("Age1Levels"));
			Assert.Equal("0 / 9", TextOf("Age1Stars"));
			Arrow("OnClickRightArrow");
			Assert.Equal("2 / 3", TextOf("Age2Levels"));
			Assert.Equal("5 / 9", TextOf("Age2Stars"));
			Arrow("OnClickRightArrow");
			Assert.Equal("0 / 3", TextOf("Age3Levels"));
			Assert.Equal(LanguageManager.GetString(LanguageManager.levelsmode), TextOf("ModeText"));
		}

		[Fact]
		public void PlayButtonsOpenInfiniteModeArmageddonAndTheLevelsMenus()
		{
			Open("MenuPlay");
			Do("click GameController OnClickInfinitMode", "wait 1");
			Assert.Equal("InfiniteMode", Scene);
			Open("MenuPlay");
			Arrow("OnClickRightArrow");
			Do("click GameController OnClickArmageddon", "wait 1");
			Assert.Contains("[progress] " + LanguageManager.GetString(LanguageManager.loading), Output);
			Assert.Equal("Armageddon", Scene);
			for (int age = 1; age <= 6; age++)
			{
				Open("MenuPlay");
				// age + 1 right steps from Infinite land on that age's panel, whose OnClick button
				// with the age number opens that age's levels menu.
				Arrow("OnClickRightArrow", age + 1);
				Do("click GameController OnClick" + age, "wait 1");
				Assert.Equal(age + "LevelsMenu", Scene);
			}
		}

		[Fact]
		public void LevelsMenuOpensLevelsUpToTwoAboveTheBestAndShowsStars()
		{
			// Best level 4 unlocks levels up to 6, two above it. Level7 stays locked, and clicking
			// it neither loads the level nor plays the button sound.
			PlayerPrefs.SetInt("Level", 4);
			PlayerPrefs.SetInt("Level4", 2);
			PlayerPrefs.SetInt("Level5", 3);
			Open("MenuPlay");
			Arrow("OnClickRightArrow", 3);
			Do("click GameController OnClick2", "wait 1");
			Assert.Equal("2LevelsMenu", Scene);
			Assert.False(Shown("Padlock4") || Shown("Padlock5") || Shown("Padlock6"));
			Assert.Equal(new[] { "starOn", "starOn", "starOff" }, new[] { SpriteOf("Level4Star1"), SpriteOf("Level4Star2"), SpriteOf("Level4Star3") });
			Assert.Equal("starOn", SpriteOf("Level5Star3"));
			Assert.Equal("starOff", SpriteOf("Level6Star1"));
			// Back returns to the carousel on the panel it came from: Age2 with Background3 and
			// Dot3.
			Do("click GameController OnClickBack", "wait 1");
			Assert.Equal("MenuPlay", Scene);
			Assert.True(Shown("Age2Panel") && Shown("Background3"));
			Assert.Equal("circleBlack", SpriteOf("Dot3"));
			Arrow("OnClickRightArrow");
			Do("click GameController OnClick3", "wait 1");
			Assert.True(Shown("Padlock7"));
			int sounds = GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().plays;
			Do("click GameController OnClickLevel7", "wait 1");
			Assert.NotEqual("Level7", Scene);
			Assert.Equal(sounds, GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().plays);
		}

		/// <summary>Each menu has its own levels, lock boundary, star rows and return age.</summary>
		[Fact]
		public void EachLevelsMenuLocksItsThirdLevelAtTheBoundaryAndReturnsToItsAge()
		{
			for (int age = 1; age <= 6; age++)
			{
				// first is the age's first level; for age 2 it is 4. Best level 3 then opens
				// levels 4 and 5, locks 6, and the one stored star shows on level 5.
				int first = 3 * age - 2;
				PlayerPrefs.SetInt("Level", first - 1);
				PlayerPrefs.SetInt("Level" + (first + 1), 1);
				Open(age + "LevelsMenu");
				Assert.False(Shown("Padlock" + first) || Shown("Padlock" + (first + 1)));
				Assert.True(Shown("Padlock" + (first + 2)));
				Assert.Equal("starOn", SpriteOf("Level" + (first + 1) + "Star1"));
				Assert.Equal("starOff", SpriteOf("Level" + (first + 1) + "Star2"));
				Do("click GameController OnClickLevel" + (first + 2), "wait 1");
				Assert.NotEqual("Level" + (first + 2), Scene);
				Do("click GameController OnClickLevel" + (first + 1), "wait 1");
				Assert.Equal("Level" + (first + 1), Scene);
				Open(age + "LevelsMenu");
				// Escape in a levels menu acts like Back and returns to this age's carousel panel.
				Do("key escape", "wait 1");
				Assert.Equal("MenuPlay", Scene);
				Assert.True(Shown("Age" + age + "Panel"));
			}
		}
	}
}
