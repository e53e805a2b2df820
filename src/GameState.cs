/*
 * Per-frame game logic that Game.Update runs on the active state.
 */
using UnityEngine;

public abstract class GameState {
		public abstract void Update(Game game);
}
