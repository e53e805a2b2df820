using UnityEngine;
using GooglePlayGames.BasicApi;
using GooglePlayGames.Android;

namespace GooglePlayGames
{
    /// <summary>
    /// Factory for PlayGamesClient objects.
    /// </summary>
    internal class PlayGamesClientFactory
    {
        /// <summary>
        /// Gets a platform-specific Play Games client object.
        /// </summary>
        /// <returns>The PlayGamesClient object.</returns>
        internal static IPlayGamesClient GetPlatformPlayGamesClient()
        {
            if (Application.isEditor)
            {
                return new DummyClient();
            }

            return new AndroidClient();
        }
    }
}
