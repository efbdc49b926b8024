using UnityEngine;
using GooglePlayGames;

/// <summary>
/// Sign-in, leaderboards and achievements over Social, with Google Play Games as the active
/// platform.
/// </summary>
public static class GooglePlayGamesController
{
	/// <summary>
	/// A refused sign-in stores 1 under "WantToSignInGooglePlayGames", so the splash does not ask
	/// again.
	/// </summary>
	public static void SignIn ()
	{
		PlayGamesPlatform.Activate ();
		Social.localUser.Authenticate ((bool success) => {
			if (!success) {
				PlayerPrefs.SetInt ("WantToSignInGooglePlayGames", 1);
			}
		});
	}

	public static bool isPlayerAuthenticated ()
	{
		return Social.localUser.authenticated;
	}

	public static void AddScoreToLeaderboard (string leaderboardId, int score)
	{
		Social.ReportScore (score, leaderboardId, (bool success) => {
		});
	}

	public static void UnlockAchievement (string achievementId)
	{
		Social.ReportProgress (achievementId, 100.0f, (bool success) => {
		});
	}

	/// <summary>
	/// Signed out, it signs in first; a refused sign-in shows the error alert.
	/// </summary>
	public static void ShowAchievementsUI ()
	{
		if (isPlayerAuthenticated ()) {
			Social.ShowAchievementsUI ();
		} else {
			PlayGamesPlatform.Activate ();
			Social.localUser.Authenticate ((bool success) => {
				if (success) {
					Social.ShowAchievementsUI ();
				} else {
					ShowError ();
				}
			});
		}
	}

	public static void ShowLeaderboardsUI (string leaderboardId)
	{
		if (isPlayerAuthenticated ()) {
			PlayGamesPlatform.Instance.ShowLeaderboardUI (leaderboardId);
		} else {
			PlayGamesPlatform.Activate ();
			Social.localUser.Authenticate ((bool success) => {
				if (success) {
					PlayGamesPlatform.Instance.ShowLeaderboardUI (leaderboardId);
				} else {
					ShowError ();
				}
			});
		}
	}

	private static void ShowError ()
	{
		AndroidNativeFunctions.ShowAlert (LanguageManager.GetString (LanguageManager.errorgoogleplaygames), LanguageManager.GetString (LanguageManager.ouch), LanguageManager.GetString (LanguageManager.ok), null, null, null);
	}
}
