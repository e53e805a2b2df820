/*
 * While the game is unpaused, moves the object down each physics step at 2.7 + 0.25 × level units
 * per second, so level 4 gives 3.7.
 */
using UnityEngine;

public class EnemyScript : MonoBehaviour
{

		private int _SpeedLevel;

		private float _SpeedModifier = 0.25f;
	
		public void SetUpSpeedLevel (int level)
		{
				_SpeedLevel = level;
		}

		void FixedUpdate ()
		{
				if (!Game.GamePaused) {
						gameObject.transform.position += Vector3.down * Time.deltaTime * (2.7f + _SpeedModifier * _SpeedLevel);
				}
		}
}
