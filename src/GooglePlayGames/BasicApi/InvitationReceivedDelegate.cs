using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi
{
   /// <summary>
   /// Listener that gets called when an invitation to play a game (real-time or
   /// turn-based) is received.
   /// </summary>
   public delegate void InvitationReceivedDelegate(Invitation invitation, bool shouldAutoAccept);
}
