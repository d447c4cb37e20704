using UnityEngine;

public class pauseStart: MonoBehaviour {

	// Use this for initialization
	void Start () {
		// This freezes physics and time-based movement until a button sets timeScale back to 1.
		Time.timeScale = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
