// Stand-in for UnityEngine.Social with Google Play Games behind it: a local player who signs in at once;
// achievements and leaderboard scores are kept in memory and printed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Social
	{
		public class LocalUser
		{
			public bool authenticated { get; private set; }

			public void Authenticate(Action<bool> callback)
			{
				authenticated = true;
				Console.WriteLine("Google Play: signed in");
				callback(true);
			}
		}

		static readonly Dictionary<string, double> achievements = new Dictionary<string, double>();
		static readonly Dictionary<string, long> scores = new Dictionary<string, long>();

		public static LocalUser localUser { get; } = new LocalUser();

		// Read access for tests: progress per achievement id, best score per leaderboard id.
		public static IReadOnlyDictionary<string, double> Achievements { get { return achievements; } }
		public static IReadOnlyDictionary<string, long> Scores { get { return scores; } }

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (!localUser.authenticated) { callback(false); return; }
			double old;
			if (!achievements.TryGetValue(achievementID, out old) || progress > old) achievements[achievementID] = progress;
			Console.WriteLine("Google Play: achievement " + achievementID + " " + progress);
			callback(true);
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			if (!localUser.authenticated) { callback(false); return; }
			long best;
			if (!scores.TryGetValue(board, out best) || score > best) scores[board] = score;
			Console.WriteLine("Google Play: leaderboard " + board + " " + score);
			callback(true);
		}

		// Google Play's own screens: each achievement with its progress, each leaderboard with its best score.
		public static void ShowAchievementsUI()
		{
			Console.WriteLine("Google Play: achievements (" + achievements.Count + ")");
			foreach (var a in achievements) Console.WriteLine("Google Play:   " + a.Key + " " + a.Value + "%");
		}

		public static void ShowLeaderboardUI()
		{
			Console.WriteLine("Google Play: leaderboards (" + scores.Count + ")");
			foreach (var s in scores) Console.WriteLine("Google Play:   " + s.Key + " best " + s.Value);
		}
	}
}
