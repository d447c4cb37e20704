/*
 * Acts as a pause-menu button whose action depends on its GameObject name: Resume hides the pause
 * panel and unpauses, Restart reloads a level, and Menu loads scene 1. Start must run first,
 * because it fetches the panels from pauseScreenHandler.
 */
using UnityEngine;

public class pauseOptionOnclick : MonoBehaviour {
	
	GameObject gameObjFinder ; 
	GameObject pausePanel;
	GameObject gamePlayPanel;
	int currentLevel ;
	
	// Use this for initialization
	void Start () {
		
		
		currentLevel = PlayerPrefs.GetInt ("CurrentLevel", 5);
		
		gameObjFinder = GameObject.Find ("pauseScreenHandler");
		pausePanel = gameObjFinder.GetComponent<Pause> ().pausePanel;
		gamePlayPanel = gameObjFinder.GetComponent<Pause> ().gamePlayPanel;
		
		print ("CURRENT LEVEL" + currentLevel);
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
	
	
	void OnClick(){
		
		if(name == "Options"){
			
			print(name);
		}
		
		
		else if(name == "Resume"){
			
			pausePanel.SetActive (false);
			gamePlayPanel.SetActive (true);
			Time.timeScale = 1;
			
			print(name);
		}
		
		else if(name == "Restart"){
			
			// Time scale persists across scene loads, so it is reset before loading.
			Time.timeScale = 1;
			// The scene index is the level plus 4; for example, the default level 5 reloads scene
			// 9.
			Application.LoadLevel (currentLevel + 4);//restarts the current level
			
			print(name);
		}
		
		else if(name == "Menu"){
			
			Time.timeScale = 1;
			Application.LoadLevel (1);//1 is the menu page level

			print(name);
		}

	}
	
}
