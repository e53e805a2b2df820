/*
 * In-game state: enables game elements on creation and advances play each frame.
 */
using UnityEngine;

public class GameState_Game : GameState 
{
	public GameState_Game(Game game)
	{
		game.SetActiveGameGUIElements(true);
	}
	
	public override void Update(Game game)
	{
		game.UpdateInGame();
	}
}
