// Stand-in for the Play Games service: what its platform forwards to a client.
using System;

namespace GooglePlayGames.BasicApi
{
	public interface IPlayGamesClient
	{
		void Authenticate(Action<bool> callback);
		bool IsAuthenticated();
		void ReportProgress(string achievementId, double progress, Action<bool> callback);
		void SubmitScore(string leaderboardId, long score, Action<bool> callback);
		void ShowAchievementsUI();
		void ShowLeaderboardUI(string leaderboardId);
	}
}
