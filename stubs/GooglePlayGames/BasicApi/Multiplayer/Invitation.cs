// Stand-in for the Play Games service's multiplayer invitation, which the game never receives.
namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation
	{
	}
}
