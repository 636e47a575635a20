/*
 * Persistent scene-transition overlay: child renderers ("foam") appear one by one after random
 * delays, the named level loads once all have appeared, and after loading they vanish in the same
 * staggered way.
 */
using UnityEngine;
using System.Collections;

public class Transition : MonoBehaviour {
	
	private Renderer[] foam;
	private int foamAnimInCount;
	
	void Start() {
		// Kept alive across loads so OnLevelWasLoaded can run the hiding half in the new scene.
		DontDestroyOnLoad(gameObject);
		
		foam = transform.GetComponentsInChildren<Renderer>();
		foreach (Renderer r in foam) {
			r.enabled = false;
		}
		
	
	}
	
	void Update() {
		
	}
	
	private string levelToLoad;
	public void AnimIn(string level) {
		GetComponent<AudioSource>().Play();
		levelToLoad = level;
		foamAnimInCount = 0;
		foreach (Renderer r in foam) {
			StartCoroutine(enableFoam(r, true));
		}
	}
	
	void OnLevelWasLoaded(int level) {
		StartCoroutine(levelLoaded());
	}
	IEnumerator levelLoaded() {
		yield return new WaitForSeconds(0.5f);
		foreach (Renderer child in foam) {
			StartCoroutine(enableFoam(child, false));
		}
		StartCoroutine(removeFoam());
	}
	
	IEnumerator enableFoam(Renderer child, bool val) {
		float delay = Random.Range(0, 0.6f);
		yield return new WaitForSeconds(delay);
		child.enabled = val;
		foamAnimInCount++;
		// Only the coroutine that brings the count to the renderer total starts the load; with 5
		// renderers, the fifth to fire does.
		if (foamAnimInCount == foam.Length) {
			Debug.Log("FOAM ANIM IN COMPLETE");
			StartCoroutine(loadLevel());
		}
	}
	
	IEnumerator loadLevel() {
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel(levelToLoad);
	}
	
	IEnumerator removeFoam() {
		// Waits beyond the 0.6-second maximum stagger, then hides every renderer.
		yield return new WaitForSeconds(1.0f);
		foreach (Renderer child in foam) {
			child.enabled = false;
		}
	}
}
