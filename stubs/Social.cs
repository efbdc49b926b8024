// Stand-in for UnityEngine.Social, UnityEngine.SocialPlatforms and the Google Play Games plug-in: sign-in is refused unless
// the person picks an account (the host's `account` line) or a test's own call signs one in; reports made while signed out fail; what is reported and which screen opens is kept.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ShowAchievementsUI();
		void ShowLeaderboardUI();
	}
}

namespace UnityEngine
{
	public static class Social
	{
		public static ISocialPlatform Active { get; set; } = GooglePlayGames.PlayGamesPlatform.Instance;
		public static ILocalUser localUser => Active.localUser;
		public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) => Active.ReportProgress(achievementID, progress, callback);
		public static void ShowAchievementsUI() => Active.ShowAchievementsUI();
		public static void ShowLeaderboardUI() => Active.ShowLeaderboardUI();
	}
}

namespace GooglePlayGames
{
	using UnityEngine;

	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();
		static string account;

		/// <summary>(kind, id, value) of each report that went through: "score" or "achievement".</summary>
		public static readonly List<(string kind, string id, double value)> Reported = new List<(string, string, double)>();
		/// <summary>The screens opened: "achievements" or "leaderboard ID".</summary>
		public static readonly List<string> Opened = new List<string>();

		/// <summary>The person picks an account (the host's `account` line), or a test's own call: the account is signed in, and later sign-ins succeed.</summary>
		public static void SignInAccount(string id) => account = id;

		internal static void Reset() { account = null; Reported.Clear(); Opened.Clear(); }

		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser => this;
		public bool authenticated => account != null;

		public void Authenticate(Action<bool> callback)
		{
			Services.Show(account != null ? "[play games] signed in as " + account : "[play games] sign-in refused");
			callback?.Invoke(account != null);
		}

		void Report(string kind, string id, double value, Action<bool> callback)
		{
			if (account == null)
			{
				Engine.Print("[play games] " + kind + " " + id + " not reported: signed out");
				callback?.Invoke(false);
				return;
			}
			Reported.Add((kind, id, value));
			Engine.Print("[play games] " + kind + " " + id + " reported: " + value);
			callback?.Invoke(true);
		}

		public void ReportScore(long score, string board, Action<bool> callback) => Report("score", board, score, callback);
		public void ReportProgress(string achievementID, double progress, Action<bool> callback) => Report("achievement", achievementID, progress, callback);

		void Open(string screen)
		{
			if (account == null) { Engine.Print("[play games] " + screen + " not opened: signed out"); return; }
			Opened.Add(screen);
			Services.Show("[play games] " + screen + " screen opened");
		}

		public void ShowAchievementsUI() => Open("achievements");
		public void ShowLeaderboardUI() => Open("leaderboards");
		public void ShowLeaderboardUI(string leaderboardId) => Open("leaderboard " + leaderboardId);
	}
}
