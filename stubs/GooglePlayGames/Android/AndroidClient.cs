// Stand-in for the Play Games client on a device: a local player signs in; the best score of each
// leaderboard and the progress of each achievement are kept here, and the UIs print them.
using System;
using System.Collections.Generic;
using UnityEngine;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.Android
{
	public class AndroidClient : IPlayGamesClient
	{
		private bool _authenticated;
		private readonly Dictionary<string, long> _bestScores = new Dictionary<string, long>();
		private readonly Dictionary<string, double> _progress = new Dictionary<string, double>();

		public void Authenticate(Action<bool> callback)
		{
			_authenticated = true;
			callback(true);
		}

		public bool IsAuthenticated()
		{
			return _authenticated;
		}

		public void ReportProgress(string achievementId, double progress, Action<bool> callback)
		{
			if(_authenticated)
				_progress[achievementId] = progress;
			callback(_authenticated);
		}

		public void SubmitScore(string leaderboardId, long score, Action<bool> callback)
		{
			if(_authenticated && (!_bestScores.TryGetValue(leaderboardId, out long best) || score > best))
				_bestScores[leaderboardId] = score;
			callback(_authenticated);
		}

		public void ShowAchievementsUI()
		{
			Debug.Log("[Play Games] achievements");
			foreach(KeyValuePair<string, double> achievement in _progress)
				Debug.Log("  " + achievement.Key + " " + achievement.Value + "%");
		}

		public void ShowLeaderboardUI(string leaderboardId)
		{
			Debug.Log("[Play Games] leaderboard " + leaderboardId + ": " + (_bestScores.TryGetValue(leaderboardId, out long best) ? "best " + best : "no score"));
		}
	}
}
