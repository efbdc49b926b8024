/*
 * Walks the tutorial scene step by step by sending landings, obstacle triggers, hits and button
 * presses through Do, and reads the instruction texts after each step. OpenTutorial reaches the
 * point where the dino has landed and waits for the first cactus. A step moves on only after its
 * expected event, while a hit sends the obstacle back and repeats the step. The last step sets
 * TutorialCompleted and leads on to MenuPlay.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
	public class TutorialTests : World
	{
		/// <summary>
		/// Index 0 is the English text, matching the en-US culture that World sets for every test.
		/// </summary>
		static string Say(string[] text) => text[0];

		/// <summary>From Main's Play to the landed player waiting for the first cactus.</summary>
		void OpenTutorial()
		{
			Start();
			Do("wait 2", "click GameController OnClickPlayButton", "wait 0.1");
			Assert.Equal("Tutorial", Scene);
			Assert.Equal(Say(LanguageManager.welcometothejumpingdino), TextOf("TxtTutorial"));
			// The dino must touch the floor before the tutorial moves on to the cactus.
			Do("hit Dino(Clone) Floor", "wait 2");
		}

		[Fact]
		public void StepsFromWelcomeToMenuPlay()
		{
			OpenTutorial();
			Do("trigger Cactus AheadTrigger");
			Assert.Equal(Say(LanguageManager.taptojump), TextOf("TxtJump"));
			Do("down BtnJump", "trigger Cactus BehindTrigger");
			Assert.Equal(Say(LanguageManager.howtobend), TextOf("TxtTutorial"));
			Assert.Equal(Say(LanguageManager.holdtobend), TextOf("TxtBend"));
			// The bend is held for the full half second so that it counts as a proper crouch.
			Do("hit Dino(Clone) Floor", "down BtnBend", "wait 0.5", "up BtnBend");
			Assert.Equal(Say(LanguageManager.nice), TextOf("TxtTutorial"));
			Do("down BtnBend", "trigger Bird BehindTrigger", "up BtnBend");
			Assert.Equal(Say(LanguageManager.wellbendedlaststep), TextOf("TxtTutorial"));
			Do("wait 2");
			Assert.Equal(Say(LanguageManager.downfaster), TextOf("TxtTutorial"));
			Assert.Equal(Say(LanguageManager.taptogetdownfaster), TextOf("TxtBend"));
			// A jump followed by a bend is the faster descent this last step asks for.
			Do("down BtnJump", "down BtnBend", "up BtnBend", "trigger Bird BehindTrigger");
			Assert.Equal(Say(LanguageManager.nowyoucanplay), TextOf("TxtTutorial"));
			Assert.Equal(1, PlayerPrefs.GetInt("TutorialCompleted"));
			Do("wait 2");
			Assert.Equal(Say(LanguageManager.goodluck), TextOf("TxtTutorial"));
			// About two seconds after the good-luck text, the tutorial moves on to MenuPlay.
			Do("wait 2.1");
			Assert.Equal("MenuPlay", Scene);

			Load("Main");
			Do("click GameController OnClickPlayButton", "wait 0.1");
			// With TutorialCompleted now set, Play skips the tutorial.
			Assert.Equal("MenuPlay", Scene);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void HitsAndShortCrouchRepeatTheStep()
		{
			OpenTutorial();
			var player = Find("Dino(Clone)");
			var cactus = Find("Cactus");
			Do("trigger Cactus AheadTrigger", "hit Dino(Clone) Cactus");
			Assert.Null(Find("Cactus"));
			// The hit also clears the jump hint until the cactus comes ahead again.
			Assert.Equal("", TextOf("TxtJump"));
			Do("wait 1");
			// Sent again ahead of the player, and the player revived from the hit.
			Assert.True(cactus.activeSelf && cactus.transform.position.x > player.transform.position.x);
			Assert.DoesNotContain("Die", player.GetComponent<Animator>().triggers);
			// The hit counts again on the repeated step.
			Do("hit Dino(Clone) Cactus");
			Assert.False(cactus.activeSelf);
			Do("wait 1", "down BtnJump", "trigger Cactus BehindTrigger", "hit Dino(Clone) Floor");
			Assert.Equal(Say(LanguageManager.howtobend), TextOf("TxtTutorial"));

			// A crouch released before half a second is not praised; the next hold is.
			Do("down BtnBend", "wait 0.2", "up BtnBend", "wait 0.4");
			Assert.Equal(Say(LanguageManager.howtobend), TextOf("TxtTutorial"));
			Do("down BtnBend", "wait 0.5", "up BtnBend");
			Assert.Equal(Say(LanguageManager.nice), TextOf("TxtTutorial"));

			var bird = Find("Bird");
			Do("hit Dino(Clone) Bird");
			// A hit hides the bird, and after a second it is active again for another try.
			Assert.False(bird.activeSelf);
			Do("wait 1");
			Assert.True(bird.activeSelf);
			Do("down BtnBend", "trigger Bird BehindTrigger");
			Assert.Equal(Say(LanguageManager.wellbendedlaststep), TextOf("TxtTutorial"));
			// The preference is still 0 here, because it is set only when the last step is passed.
			Assert.Equal(0, PlayerPrefs.GetInt("TutorialCompleted"));
			Assert.Empty(Engine.Errors);
		}
	}
}
