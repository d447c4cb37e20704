using UnityEngine;

public class LevelButtonsListener : MonoBehaviour {

	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {}
	
	void OnClick()
	{
		// The button's name must be its level number, or Parse throws.
		int 	levelNum 	= int.Parse(name);
		
		PlayerPrefs.SetInt("CurrentLevel", levelNum);
		PlayerPrefs.SetInt("ClickedLevel", levelNum);
		Application.LoadLevel(4);
	}
	 
}
