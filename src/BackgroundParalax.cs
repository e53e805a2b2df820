using UnityEngine;

public class BackgroundParalax : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {

		// Offset grows with total elapsed time, for example 100 seconds gives 1.0, one full
		// texture repeat when the texture wraps.
		float offset = Time.time * 0.01f;
		renderer.material.mainTextureOffset = new Vector2( 0, offset );

	}
}
