/*
 * Static layer over PlayerPrefs for coins, best scores, owned and selected dinosaurs, lifetime
 * stats, level progress, rewarded-video limits and purchases, which also reports progress to
 * GooglePlayGamesController. Nothing is cached: each getter reads its pref and each setter writes
 * it at once. Score, level and purchase methods talk to the games service only when
 * Social.localUser is authenticated. Achievements unlock cumulatively, so reaching a tier also
 * unlocks every lower one. Dinosaur names become keys by lowercasing and removing whitespace, so
 * "Pink Trachodon" becomes "pinktrachodon".
 */
using UnityEngine;
using System;
using UnityEngine.SocialPlatforms;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using UnityEngine.Advertisements;

public static class VariablesManager
{

	/// <summary>
	/// Chooses which running score total UpdateStats adds to; levels adds to none.
	/// </summary>
	public enum Scene
	{
		infinitmode,
		armageddon,
		levels
	}

	/// <summary>
	/// Bends and jumps counted during the current game; UpdateStats adds them to the lifetime
	/// totals and resets both to 0.
	/// </summary>
	public static int bends;
	public static int jumps = 0;
	public static int coins;

	public static int ShowCoins (){
		return PlayerPrefs.GetInt ("Coins", 0);
	}

	/// <summary>
	/// A negative amount spends coins, and only a positive amount also raises the lifetime
	/// totalcoins: +50 then -30 leaves Coins up 20 and totalcoins up 50.
	/// </summary>
	public static void ModifyCoins (int coinstomodify){
		PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins")+coinstomodify);
		if (coinstomodify > 0) {
			PlayerPrefs.SetInt ("totalcoins", PlayerPrefs.GetInt ("totalcoins", 0) + coinstomodify);
		}
	}

	public static int ShowBestScoreInfiniteMode ()
	{
		return PlayerPrefs.GetInt ("BestScore", 0);
	}

	public static void NewScoreInfinitMode (int actualscore)
	{
		int bestscore = PlayerPrefs.GetInt ("BestScore", 0);
		// Because the test is >=, a score equal to the best is stored again, resubmitted to the
		// leaderboard and re-runs the unlocks.
		if (actualscore >= bestscore) {
			PlayerPrefs.SetInt ("BestScore", actualscore);
			if (Social.localUser.authenticated) {
				GooglePlayGamesController.AddScoreToLeaderboard ("CgkI_Ov8uvkCEAIQFA", actualscore);

				// Tiers are checked from the highest down, and each branch also unlocks every
				// lower tier: a score of 12000 takes the >= 10000 branch and unlocks the 10000,
				// 5000, 2500 and 1000 achievements. A score under 1000 unlocks nothing.
				if (actualscore >= 40000) {
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQDA");//40000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQCQ");//35000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQCA");//30000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQBw");//25000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQBg");//20000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQBQ");//15000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQBA");//10000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQAw");//5000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQAg");//2500
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQAQ");//1000
				}else if (actualscore >= 35000) {
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQCQ");//35000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQCA");//30000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQBw");//25000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQBg");//20000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQBQ");//15000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQBA");//10000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQAw");//5000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQAg");//2500
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQAQ");//1000
				}else if (actualscore >= 30000) {
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQCA");//30000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQBw");//25000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQBg");//20000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQBQ");//15000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQBA");//10000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQAw");//5000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQAg");//2500
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQAQ");//1000
				}else if (actualscore >= 25000) {
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQBw");//25000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQBg");//20000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQBQ");//15000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQBA");//10000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQAw");//5000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQAg");//2500
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQAQ");//1000
				}else if (actualscore >= 20000) {
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQBg");//20000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQBQ");//15000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQBA");//10000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQAw");//5000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQAg");//2500
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQAQ");//1000
				}else if (actualscore >= 15000) {
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQBQ");//15000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQBA");//10000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQAw");//5000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQAg");//2500
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQAQ");//1000
				}else if (actualscore >= 10000) {
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQBA");//10000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQAw");//5000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQAg");//2500
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQAQ");//1000
				}else if (actualscore >= 5000) {
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQAw");//5000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQAg");//2500
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQAQ");//1000
				}else if (actualscore >= 2500) {
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQAg");//2500
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQAQ");//1000
				}else if (actualscore >= 1000) {
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQAQ");//1000
				}
			}
		}
	}

	public static int ShowBestScoreArmageddonMode ()
	{
		return PlayerPrefs.GetInt ("BestScoreArmageddon", 0);
	}

	public static void NewScoreArmageddonMode (int actualscore)
	{
		int bestscore = PlayerPrefs.GetInt ("BestScoreArmageddon", 0);
		// Same tie rule and cascade as infinite mode, with six tiers from 1000 to 30000: a score
		// of 7000 unlocks the 5000, 2500 and 1000 achievements.
		if (actualscore >= bestscore) {
			PlayerPrefs.SetInt ("BestScoreArmageddon", actualscore);
			if (Social.localUser.authenticated) {
				GooglePlayGamesController.AddScoreToLeaderboard ("CgkI_Ov8uvkCEAIQJA", actualscore);

				if (actualscore >= 30000) {
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQKg");//30000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQKQ");//20000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQKA");//10000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQJw");//5000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQJg");//2500
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQJQ");//1000
				}else if (actualscore >= 20000) {
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQKQ");//20000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQKA");//10000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQJw");//5000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQJg");//2500
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQJQ");//1000
				}else if (actualscore >= 10000) {
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQKA");//10000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQJw");//5000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQJg");//2500
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQJQ");//1000
				}else if (actualscore >= 5000) {
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQJw");//5000
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQJg");//2500
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQJQ");//1000
				}else if (actualscore >= 2500) {
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQJg");//2500
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQJQ");//1000
				}else if (actualscore >= 1000) {
					GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQJQ");//1000
				}
			}
		}
	}

	public static void BuyDino (string dino)
	{
		// Normalized the same way as in HasDino and SetCurrentDino so the owned-flag key matches
		// the one they read.
		string t = dino.ToLower ();
		string r = Regex.Replace (t, @"\s+", String.Empty);
		PlayerPrefs.SetInt (r, 1);
		if (Social.localUser.authenticated) {
			// The collection achievement needs all ten listed dinosaurs owned; the default dino is
			// not part of the check.
			if (VariablesManager.HasDino ("velociraptor") && VariablesManager.HasDino ("stegosaurus") && VariablesManager.HasDino ("redtrex") && VariablesManager.HasDino ("spinosaurus") && VariablesManager.HasDino ("triceratops") && VariablesManager.HasDino ("trachodon") && VariablesManager.HasDino ("pinktrachodon") && VariablesManager.HasDino ("saurolophus") && VariablesManager.HasDino ("rainbowtrex") && VariablesManager.HasDino ("parasaurolophus")) {
				GooglePlayGamesController.UnlockAchievement ("CgkI_Ov8uvkCEAIQHA");
			}
		}
	}

	public static void SetCurrentDino (string dino)
	{
		string t = dino.ToLower ();
		string r = Regex.Replace (t, @"\s+", String.Empty);

		// Indices follow the same order as GetDino and getArrayAllDinos. A name that matches none
		// leaves p at 0, which selects the default dino.
		int p = 0;

		if (r == "dino") {
			p = 0;
		} else if (r == "velociraptor") {
			p = 1;
		} else if (r == "stegosaurus") {
			p = 2;
		} else if (r == "redtrex") {
			p = 3;
		} else if (r == "spinosaurus") {
			p = 4;
		} else if (r == "triceratops") {
			p = 5;
		} else if (r == "trachodon") {
			p = 6;
		} else if (r == "pinktrachodon") {
			p = 7;
		} else if (r == "saurolophus") {
			p = 8;
		} else if (r == "rainbowtrex") {
			p = 9;
		} else if (r == "parasaurolophus") {
			p = 10;
		}
		PlayerPrefs.SetInt ("Player", p);
	}

	public static int GetCurrentDino ()
	{
		return PlayerPrefs.GetInt ("Player", 0);
	}

	public static bool HasDino (string dino)
	{
		string t = dino.ToLower ();
		string r = Regex.Replace (t, @"\s+", String.Empty);

		// Only a stored 1 counts as owned; a missing key reads as 0.
		return PlayerPrefs.GetInt (r, 0) == 1;
	}

	/// <summary>
	/// Meant to run once per finished game. It adds the game's jumps and bends to the lifetime
	/// totals and resets them, so a second call adds nothing more from them. It also counts one
	/// more game played and adds the score to the mode's total. The jump and games-played
	/// achievements are requested on every call past their thresholds, with no authentication
	/// check: jumps must exceed 5000 or 15000, and games must reach at least 300.
	/// </summary>
	public static void UpdateStats (VariablesManager.Scene escena, int score)
	{
		//Saltos totales
		PlayerPrefs.SetInt("totaljumps", PlayerPrefs.GetInt("totaljumps", 0)+jumps);
		jumps = 0;

		if(VariablesManager.GetTotalJumps() > 5000){
			GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQCg");
		}
		if(VariablesManager.GetTotalJumps() > 15000){
			GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQCw");
		}

		//Cambios de direccion totales
		PlayerPrefs.SetInt("totalbends", PlayerPrefs.GetInt("totalbends", 0)+bends);
		bends = 0;

		//Partidas totales
		PlayerPrefs.SetInt("totalgamesplayed", PlayerPrefs.GetInt("totalgamesplayed")+1);
		if(VariablesManager.GetTotalGamesPlayed() >= 300){
			GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQKw");
		}

		//Puntuacion total en cada modo
		if (escena == VariablesManager.Scene.infinitmode) {
			// Only infinite and Armageddon keep running score totals; a levels game matches
			// neither branch.
			PlayerPrefs.SetInt("totalscoreinfinitmode", PlayerPrefs.GetInt("totalscoreinfinitmode", 0)+score);
		} else if (escena == VariablesManager.Scene.armageddon) {
			PlayerPrefs.SetInt("totalscorearmageddon", PlayerPrefs.GetInt("totalscorearmageddon", 0)+score);
		}
	}

	public static int GetTotalJumps ()
	{
		return PlayerPrefs.GetInt ("totaljumps", 0);
	}

	public static int GetTotalBends ()
	{
		return PlayerPrefs.GetInt ("totalbends", 0);
	}

	public static int GetTotalCoins ()
	{
		return PlayerPrefs.GetInt ("totalcoins", 0);
	}

	public static void SetTotalCoins (int value)
	{
		PlayerPrefs.SetInt ("totalcoins", value);
	}

	public static int GetTotalGamesPlayed ()
	{
		// GetInt without a default returns 0 for a missing key, so this behaves like the other
		// getters.
		return PlayerPrefs.GetInt ("totalgamesplayed");
	}

	public static int GetTotalScoreInfinitMode ()
	{
		return PlayerPrefs.GetInt ("totalscoreinfinitmode", 0);
	}

	public static int GetTotalScoreArmageddon ()
	{
		return PlayerPrefs.GetInt ("totalscorearmageddon", 0);
	}

	public static GameObject[] getArrayAllDinos ()
	{
		// Slots follow the same index order as GetDino and SetCurrentDino. Resources.Load returns
		// null for a name it cannot find, which leaves that slot null.
		GameObject[] array = new GameObject[11];
		array [0] = ((GameObject)Resources.Load ("Dino"));
		array [1] = ((GameObject)Resources.Load ("Velociraptor"));
		array [2] = ((GameObject)Resources.Load ("Stegosaurus"));
		array [3] = ((GameObject)Resources.Load ("Red T-Rex"));
		array [4] = ((GameObject)Resources.Load ("Spinosaurus"));
		array [5] = ((GameObject)Resources.Load ("Triceratops"));
		array [6] = ((GameObject)Resources.Load ("Trachodon"));
		array [7] = ((GameObject)Resources.Load ("Pink Trachodon"));
		array [8] = ((GameObject)Resources.Load ("Saurolophus"));
		array [9] = ((GameObject)Resources.Load ("Rainbow T-Rex"));
		array [10] = ((GameObject)Resources.Load ("Parasaurolophus"));
		return array;

	}

	public static GameObject GetDino (int num)
	{
		// Any index outside 0 to 9, including negative values and values above 10, falls to the
		// last branch and returns the Parasaurolophus prefab.
		if (num == 0) {
			return ((GameObject)Resources.Load ("Dino"));
		} else if (num == 1) {
			return ((GameObject)Resources.Load ("Velociraptor"));
		} else if (num == 2) {
			return ((GameObject)Resources.Load ("Stegosaurus"));
		} else if (num == 3) {
			return ((GameObject)Resources.Load ("Red T-Rex"));
		} else if (num == 4) {
			return ((GameObject)Resources.Load ("Spinosaurus"));
		} else if (num == 5) {
			return ((GameObject)Resources.Load ("Triceratops"));
		} else if (num == 6) {
			return ((GameObject)Resources.Load ("Trachodon"));
		} else if (num == 7) {
			return ((GameObject)Resources.Load ("Pink Trachodon"));
		} else if (num == 8) {
			return ((GameObject)Resources.Load ("Saurolophus"));
		} else if (num == 9) {
			return ((GameObject)Resources.Load ("Rainbow T-Rex"));
		} else {
			return ((GameObject)Resources.Load ("Parasaurolophus"));
		}
	}

	public static void VideoForCoinsCompleted(){
		// Counts one more watched video and stores the current local time as a binary-encoded long
		// written as a string, which CanWatchVideoForCoins reads back.
		PlayerPrefs.SetInt ("numberVideoRewardedCoins", PlayerPrefs.GetInt ("numberVideoRewardedCoins", 0) + 1);
		PlayerPrefs.SetString ("TimeVideoRewardedCoins", DateTime.Now.ToBinary().ToString());
	}

	public static bool CanWatchVideoForCoins(){
		// Below 4 watched videos the answer is always yes. From the fourth on, 50 minutes must
		// pass since the last video, and then the counter resets to 0 so four more are allowed.
		// Example: if the last video ended at 10:00, the answer is false at 10:49 and true at
		// 10:50.
		if(PlayerPrefs.GetInt ("numberVideoRewardedCoins", 0) >= 4){
			try{
				DateTime ac = DateTime.Now;
				long l = System.Convert.ToInt64(PlayerPrefs.GetString ("TimeVideoRewardedCoins"));
				DateTime oldDate = DateTime.FromBinary(l);
				TimeSpan timeBetweenDates = ac.Subtract(oldDate);

				if(timeBetweenDates.TotalMinutes >= 50){
					PlayerPrefs.SetInt ("numberVideoRewardedCoins", 0);
					return true;
				}else{
					return false;
				}

			}catch(Exception){
				// A missing or unparsable timestamp makes the conversion throw, and watching is
				// then allowed.
				return true;
			}
		}else{
			return true;
		}
	}

	public static void LevelCompleted (int level)
	{
		// "Level" holds the highest completed level. Replaying an earlier level leaves it
		// unchanged but still runs the achievement checks below.
		if(level >= VariablesManager.ShowBestLevel()){
			PlayerPrefs.SetInt ("Level", level);		

			if (Social.localUser.authenticated) {
				//Añadir puntuacion al scoreboards del nivel
				GooglePlayGamesController.AddScoreToLeaderboard("CgkI_Ov8uvkCEAIQLA",level);
			}
		}

		if (Social.localUser.authenticated) {
			// Achievements follow the best level, not the level just completed, in steps of 3: a
			// best level of 10 takes the >= 9 branch and unlocks three achievements. A best level
			// below 3 unlocks none.
			if(VariablesManager.ShowBestLevel() >= 18){
				GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQEw");
				GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQEg");
				GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQEQ");
				GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQEA");
				GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQDw");
				GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQDg");
				GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQDQ");
			}else if(VariablesManager.ShowBestLevel() >= 15){
				GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQEQ");
				GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQEA");
				GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQDw");
				GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQDg");
				GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQDQ");
			}else if(VariablesManager.ShowBestLevel() >= 12){
				GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQEA");
				GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQDw");
				GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQDg");
				GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQDQ");
			}else if(VariablesManager.ShowBestLevel() >= 9){
				GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQDw");
				GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQDg");
				GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQDQ");
			}else if(VariablesManager.ShowBestLevel() >= 6){
				GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQDg");
				GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQDQ");
			}else if(VariablesManager.ShowBestLevel() >= 3){
				GooglePlayGamesController.UnlockAchievement("CgkI_Ov8uvkCEAIQDQ");
			}
		}
	}

	public static void StarsLevel (int level, int stars)
	{
		// Each level's stars are stored under "Level" plus the number, so level 4 uses the key
		// Level4. This is separate from the plain "Level" key, which holds the best level.
		PlayerPrefs.SetInt ("Level" + level.ToString (), stars);
	}

	public static int ShowBestLevel ()
	{
		return PlayerPrefs.GetInt ("Level", 0);
	}

	public static int ShowStarsLevel (int level)
	{
		return PlayerPrefs.GetInt ("Level" + level.ToString (), 0);
	}

	/// <summary>
	/// Shows the alert first, then sets the silver and no-ads flags and grants 300 coins, which
	/// ModifyCoins also counts in totalcoins.
	/// </summary>
	public static void BuySilver ()
	{
		AndroidNativeFunctions.ShowAlert (LanguageManager.GetString(LanguageManager.silverbought),
										  LanguageManager.GetString(LanguageManager.congratulations), 
										  LanguageManager.GetString(LanguageManager.ok),null,null,null);
		PlayerPrefs.SetInt ("HasSilver", 1);
		PlayerPrefs.SetInt ("NoAds", 1);
		VariablesManager.ModifyCoins (300);
	}

	/// <summary>
	/// Sets all three purchase flags, grants 800 coins and the rainbow T-Rex, and marks level 17
	/// completed. When signed in, that last call also reports the level and unlocks the matching
	/// level achievements.
	/// </summary>
	public static void BuyGold ()
	{
		AndroidNativeFunctions.ShowAlert (LanguageManager.GetString(LanguageManager.goldbought),
										  LanguageManager.GetString(LanguageManager.congratulations), 
										  LanguageManager.GetString(LanguageManager.ok),null,null,null);
		PlayerPrefs.SetInt ("HasGold", 1);
		PlayerPrefs.SetInt ("HasSilver", 1);
		PlayerPrefs.SetInt ("NoAds", 1);
		VariablesManager.ModifyCoins (800);
		VariablesManager.BuyDino ("rainbowtrex");
		VariablesManager.LevelCompleted (17);
	}

	public static void NoAds ()
	{
		AndroidNativeFunctions.ShowAlert (LanguageManager.GetString(LanguageManager.noadsbought),
										  LanguageManager.GetString(LanguageManager.congratulations), 
										  LanguageManager.GetString(LanguageManager.ok),null,null,null);
		// Only the no-ads flag is set; HasNoAds reads it back, and Silver and Gold set the same
		// flag.
		PlayerPrefs.SetInt ("NoAds", 1);
	}

	public static bool HasSilver ()
	{
		return (PlayerPrefs.GetInt ("HasSilver", 0) == 1);
	}

	public static bool HasGold ()
	{
		return (PlayerPrefs.GetInt ("HasGold", 0) == 1);
	}

	public static bool HasNoAds ()
	{
		return (PlayerPrefs.GetInt ("NoAds", 0) == 1);
	}

}
