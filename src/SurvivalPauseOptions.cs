/*
 * Handles the survival pause-menu buttons by the clicked object's name, using the panels of the
 * Pause component on "pauseScreenHandler".
 */
using UnityEngine;

public class SurvivalPauseOptions : MonoBehaviour {
	GameObject gameObjFinder;
	GameObject pausePanel;
	GameObject gamePlayPanel;
	string survivalMode;
	// Use this for initialization
	void Start() {
		gameObjFinder = GameObject.Find("pauseScreenHandler");
		pausePanel = gameObjFinder.GetComponent <Pause>().pausePanel;
		gamePlayPanel = gameObjFinder.GetComponent <Pause>().gamePlayPanel;
		survivalMode = PlayerPrefs.GetString("GameModeType", "SurvivalDesertArena");

	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnClick() {
		if (name == "Options"){
			print(name);
		} else if (name == "Resume"){
			pausePanel.SetActive (false);
			gamePlayPanel.SetActive (true);
			// Resume, Restart and Menu set time scale back to 1 so the game is not left frozen
			// after pausing.
			Time.timeScale = 1.0f;
			print(name);
		} else if (name == "Restart"){
			Time.timeScale = 1.0f;
			// Restart picks the scene from the saved mode, which defaults to the desert arena. Any
			// other value loads nothing.
			if(survivalMode.Equals ("SurvivalMountainArena")){
				Application.LoadLevel(14);
			} else if (survivalMode.Equals ("SurvivalDesertArena")){
				Application.LoadLevel(13);
			}
			print(name);
		} else if (name == "Menu"){
			Time.timeScale =1.0f;
			Application.LoadLevel(1);//Load Main Menu Scene
			print(name);
		}
	}
}
