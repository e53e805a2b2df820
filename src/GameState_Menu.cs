/*
 * Menu state: disables game elements on creation and only checks exit each frame.
 */
using UnityEngine;

public class GameState_Menu : GameState 
{
	public GameState_Menu(Game game)
	{
		game.SetActiveGameGUIElements(false);
	}

	public override void Update(Game game)
	{
		game.CheckForExit();
	}
}
