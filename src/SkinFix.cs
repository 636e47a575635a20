using UnityEngine;

public class SkinFix : MonoBehaviour {
	public Texture tex;
	// Use this for initialization
	void Start () {
		// Accessing renderer.material makes a per-object material copy, so other users keep their
		// texture.
		renderer.material.SetTexture("_MainTex", tex);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
