using UnityEngine;

public class GameEngine : MonoBehaviour {
	public Vector2 foamSpeed;
	
	// The foam's overall speed from both of its components.
	public float CombinedSpeed () {
		return foamSpeed.magnitude;
	}
}
