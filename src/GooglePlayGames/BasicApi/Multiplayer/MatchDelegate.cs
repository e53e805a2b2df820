namespace GooglePlayGames.BasicApi.Multiplayer
{
   /// <summary>
   /// Listener that gets called when an invitation to play a specific match
   /// (turn-based or real-time) is accepted.
   /// </summary>
   public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
