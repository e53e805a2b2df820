// Stand-in for the Play Games client that the editor uses: sign-in fails and nothing is kept.
using System;

namespace GooglePlayGames.BasicApi
{
	public class DummyClient : IPlayGamesClient
	{
		public void Authenticate(Action<bool> callback)
		{
			callback(false);
		}

		public bool IsAuthenticated()
		{
			return false;
		}

		public void ReportProgress(string achievementId, double progress, Action<bool> callback)
		{
			callback(false);
		}

		public void SubmitScore(string leaderboardId, long score, Action<bool> callback)
		{
			callback(false);
		}

		public void ShowAchievementsUI()
		{
		}

		public void ShowLeaderboardUI(string leaderboardId)
		{
		}
	}
}
