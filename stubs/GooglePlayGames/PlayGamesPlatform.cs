// Stand-in for the Play Games service's platform: the social platform that forwards to its client.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		private readonly IPlayGamesClient _client;
		private readonly PlayGamesLocalUser _localUser;

		private PlayGamesPlatform(IPlayGamesClient client)
		{
			_client = client;
			_localUser = new PlayGamesLocalUser(client);
		}

		/// <summary>
		/// Makes the platform with this device's client and sets it as Social.Active.
		/// </summary>
		public static void Activate()
		{
			// Unlike the plugin, whose Activate returns the platform it sets, this stub returns
			// nothing.
			Social.Active = new PlayGamesPlatform(PlayGamesClientFactory.GetPlatformPlayGamesClient());
		}

		public ILocalUser localUser
		{
			get { return _localUser; }
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			_client.ReportProgress(achievementID, progress, callback);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			_client.SubmitScore(board, score, callback);
		}

		public void ShowAchievementsUI()
		{
			_client.ShowAchievementsUI();
		}

		public void ShowLeaderboardUI(string leaderboardId)
		{
			_client.ShowLeaderboardUI(leaderboardId);
		}
	}

	public class PlayGamesLocalUser : ILocalUser
	{
		private readonly IPlayGamesClient _client;

		internal PlayGamesLocalUser(IPlayGamesClient client)
		{
			_client = client;
		}

		public bool authenticated
		{
			get { return _client.IsAuthenticated(); }
		}

		public void Authenticate(Action<bool> callback)
		{
			_client.Authenticate(callback);
		}
	}
}
