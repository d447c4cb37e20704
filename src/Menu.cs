/*
 * Holds the main-menu and option panels for other scripts to look up, restores the saved music and
 * sensitivity sliders, and saves slider changes. Sensitivity changes also set the shared static
 * turnSpeed.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	
	public GameObject	mainMenuBackgroundPanel;
	public GameObject	mainMenuTitlePanel;
	public GameObject	mainMenuMiddlePanel;
	public GameObject	mainMenuLeftPanel;
	public GameObject	mainMenuRightPanel;
	public GameObject	OptionMiddlePanel;
	public GameObject	OptionDownPanel;
	public GameObject	OptionBackGroundPanel;
	public GameObject	exitDialoguePanel;
	public GameObject	soundOnn;
	public GameObject	soundOff;
	
	public GameObject	musicSlider;
	public GameObject	senstivitySlider;
	
	public GameObject	InfoScreen;
	public GameObject	LeaderBoard;
	
	/// <summary>
	/// Static, so gameplay code can read it without a Menu reference; it stays 3 until a
	/// sensitivity change arrives.
	/// </summary>
	public static float		turnSpeed = 3;
	private float			value;
	
	// Use this for initialization
	
	void Start () {
		
		float musicValue 	= 	PlayerPrefs.GetFloat("MusicValue", 1);
		float senstivity 	= 	PlayerPrefs.GetFloat("SenstivityValue", 0.333f);
		
		
		musicSlider.GetComponent<UISlider>().sliderValue 		= musicValue;
		senstivitySlider.GetComponent<UISlider>().sliderValue	= senstivity;
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	
	 void OnMusicChange(float sliderValue)
	{
		PlayerPrefs.SetFloat("MusicValue", sliderValue);
	}
	
	 void OnSenstivityChange(float sliderValue)
	{
		if(sliderValue >0){
			PlayerPrefs.SetFloat("SenstivityValue", sliderValue);
			// Example: slider 0.333 gives value 3.33, and (value*3)/value is 3, so turnSpeed
			// becomes 6.33.
			value = sliderValue*10;
			turnSpeed = ((value*3)/value)+value;
		}
		else
		{
			// A zero slider stores 0.1 and uses 1 in place of value, which gives turnSpeed 4.
			float Valu = 1;
			PlayerPrefs.SetFloat("SenstivityValue", 0.1f);
			turnSpeed = ((Valu*3)/Valu)+Valu;
			
		}
	}
	
	
}
