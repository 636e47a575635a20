using UnityEngine;

public class BlueShader : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Starts hidden at zero scale until show is called.
		transform.localScale = new Vector3(0,0,0);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void show () {
		// Takes 0.3 seconds to grow to full size.
		iTween.ScaleTo(gameObject, iTween.Hash("time", 0.3f, "scale", new Vector3(1,1,1), "easetype", iTween.EaseType.easeInQuad));
	}
	public void hide () {
		iTween.ScaleTo(gameObject, iTween.Hash("time", 0.3f, "scale", new Vector3(0,0,0),"easetype", iTween.EaseType.easeOutQuad));
	}
}
