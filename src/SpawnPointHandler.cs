using UnityEngine;

public class SpawnPointHandler : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnDrawGizmos () {
		// Icon file is looked up in the project's Gizmos folder; runs only in the editor.
		Gizmos.DrawIcon (transform.position, "spawn.png", true);
	}
}
