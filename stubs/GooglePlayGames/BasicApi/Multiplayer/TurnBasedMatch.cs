// Stand-in for the Play Games service's turn-based match, which the game never plays.
namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class TurnBasedMatch
	{
	}
}
