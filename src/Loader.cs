using UnityEngine;

public class Loader : MonoBehaviour {
	
	void Start ()
	{
		// Additive load keeps this object and its scene alive alongside the menu.
		Application.LoadLevelAdditive("mainMenu");
		//Make sure the timeScale is back at 1 in case the game is paused.
		Time.timeScale = 1;      
	}
	
	void Update ()
	{
	}
}
