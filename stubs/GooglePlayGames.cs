// Stand-in for the Google Play Games plugin, the games service: it prints the screens it opens.
using System;
using UnityEngine;

namespace GooglePlayGames {
	public class PlayGamesPlatform {
		public static void Activate () { Social.Active = new PlayGamesPlatform(); }

		public void ShowLeaderboardUI (string leaderboardId) { Console.WriteLine($"Leaderboard {leaderboardId} opened"); }
	}
}
