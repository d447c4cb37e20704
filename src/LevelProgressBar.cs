/*
 * Fills a loading slider, then opens the scene for the chosen level, offset by four, so level 1
 * loads scene 5.
 */
using UnityEngine;

public class LevelProgressBar : MonoBehaviour {
	
	public 	GameObject 		progressBarP;
	private	int				currentLevel;
	
	float timer = 1.0f;
	float progress =  0.01f;
	
	// Use this for initialization
	void Start () {
	
		currentLevel= PlayerPrefs.GetInt("CurrentLevel", 5);
		
	}
	
	// Update is called once per frame
	void Update () {
	
		timer = timer - Time.deltaTime;
		
		// After the one-second delay the bar gains 0.01 per frame, so it fills in roughly 99
		// frames.
		if(timer <= 0)
		{
			 	progress		=	 progress + 0.01f;

				progressBarP.GetComponent<UISlider>().sliderValue = progress;
			
			if(progress >= 1f)
			{
				Application.LoadLevel(currentLevel + 4);
			}	
			
		}
	
	}
}
