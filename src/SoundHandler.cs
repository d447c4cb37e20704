/*
 * Mutes or unmutes all audio through AudioListener.volume, saves the choice under "Sound", and
 * shows whichever of the menu's two sound buttons matches the new state.
 */
using UnityEngine;

public class SoundHandler : MonoBehaviour {
	
	private GameObject	btnSoundOn;
	private GameObject	btnSoundOff;
	
	// Use this for initialization
	void Start () {
		
		btnSoundOn	=	GameObject.Find("MenuHandler").GetComponent<Menu>().soundOnn;
		btnSoundOff =	GameObject.Find("MenuHandler").GetComponent<Menu>().soundOff;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void musicOn()
	{
		
	}
	
	public void musicOff()
	{
		
	}
	
	public void soundOn()
	{
		PlayerPrefs.SetInt("Sound", 1);
		AudioListener.volume = 1.0f;
		btnSoundOff.SetActive(false);
		btnSoundOn.SetActive(true);
	}
	
	public void soundOff()
	{
		PlayerPrefs.SetInt("Sound", 0);
		AudioListener.volume = 0f;
		btnSoundOff.SetActive(true);
		btnSoundOn.SetActive(false);
	}
	
	public	bool	soundstate()
	{
	// Defaults to 1, so sound counts as on until a choice is saved; any stored value other than 1
	// reads as off.
	int	soundState	=	PlayerPrefs.GetInt("Sound", 1);
		
		if(soundState == 1)
		{
			return	true;
		}
		else
		{
			return	false;
		}
	
	}
	
}
