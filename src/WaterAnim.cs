/*
 * Scrolls the water material's main and bump textures sideways every frame, at a base rate plus a
 * share of the GameEngine's horizontal foam speed, moving both by the same amount.
 */
using UnityEngine;

public class WaterAnim : MonoBehaviour {
	private GameEngine gameEngine;
	public float waterSpeed = 0.0005f;
	private float waterBumpSpeed = -0.01f;
	private float offsetWaterSpeed;
	private float offsetBumpSpeed;
	private float combinedSpeed;
	private bool isSlow;
	public float multiplier = 0.025f;
	// Use this for initialization
	void Start () {
		gameEngine = GameObject.Find("GameEngine").GetComponent<GameEngine>();
		combinedSpeed = gameEngine.CombinedSpeed();
		isSlow = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Per-frame step; for example, a foamSpeed.x of 0.1 gives 0.0005 + 0.1 × 0.025 = 0.003.
		offsetWaterSpeed = waterSpeed + gameEngine.foamSpeed.x * multiplier;
		offsetBumpSpeed = offsetWaterSpeed;
		
		renderer.material.SetTextureOffset("_MainTex", new Vector2 (renderer.material.GetTextureOffset("_MainTex").x + offsetWaterSpeed,0));
		renderer.material.SetTextureOffset ("_BumpMap", new Vector2 (renderer.material.GetTextureOffset("_BumpMap").x + offsetBumpSpeed,0));
		
	}
}
