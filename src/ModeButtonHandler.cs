/*
 * Drives the mode-selection screen. Start pulls its panels from the ModeHandlerScript on
 * "ModeHandler" and opens the ambush panels straight away when "LevelSelection" is "True". OnClick
 * plays a click, then branches on the clicked object's name to swap the mid and down panels, play
 * button animations, or record the chosen mode. The analytics and game-over scripts later read the
 * "Scene" and "GameMode" values written here.
 */
using UnityEngine;

public class ModeButtonHandler : MonoBehaviour {
	
	private GameObject	gameobjectFinder;
	
	private GameObject	ModePanelMid;
	private GameObject	ModePanelDown;
	
	private GameObject	AmbushPanelMid;
	private GameObject	AmbushPanelDown;
	
	private GameObject	SurvivalPanelMid;
	private GameObject	SurvivalPanelDown;
	private string 		levelSelection;
	private GameObject	soundPlayer;
	
	// Use this for initialization
	void Start () {
	
		soundPlayer						=	GameObject.Find("SoundPlayer");
		
		// Stored as the string "True" or "False"; any other value runs neither selector below.
		levelSelection	=	PlayerPrefs.GetString("LevelSelection", "False");
		gameobjectFinder				=	GameObject.Find("ModeHandler");
		
		ModePanelMid					= 	gameobjectFinder.GetComponent<ModeHandlerScript>().ModePanelMiddle;
		ModePanelDown					= 	gameobjectFinder.GetComponent<ModeHandlerScript>().ModePanelDown;

		AmbushPanelMid					= 	gameobjectFinder.GetComponent<ModeHandlerScript>().AmbushPanelMiddle;
		AmbushPanelDown					= 	gameobjectFinder.GetComponent<ModeHandlerScript>().AmbushPanelDown;

		SurvivalPanelMid				= 	gameobjectFinder.GetComponent<ModeHandlerScript>().SurvivalPanelMiddle;
		SurvivalPanelDown				= 	gameobjectFinder.GetComponent<ModeHandlerScript>().SurvivalPanelDown;
		
		print("LEVEL SELECTION"+levelSelection);
		if(levelSelection.Equals("True")){
			LevelSelectorTrue();
		}
		else if(levelSelection.Equals("False")){
			LevelSelectorFalse();
		}

		
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}
	
	public	void	LevelSelectorTrue()
	{
		AmbushPanelMid.SetActive(true);
		AmbushPanelDown.SetActive(true);
	
		ModePanelMid.SetActive(false);
		ModePanelDown.SetActive(false);
	}
	
	public	void	LevelSelectorFalse()
	{}
	

	void BtnModeBack()
	{
		Application.LoadLevel(1);
	}

	/// <summary>
	/// Stores the chosen arena in "GameModeType" before loading the scene of the same name.
	/// </summary>
	void DesetArena()
	{
		PlayerPrefs.SetString("GameModeType", "SurvivalDesertArena");
		Application.LoadLevel("SurvivalDesertArena");
	}

	void MountArena()
	{
		PlayerPrefs.SetString("GameModeType", "SurvivalMountainArena");
		Application.LoadLevel("SurvivalMountainArena");
	}

	void	OnClick(){
		
		// The click sound plays for every button, before any name check.
		soundPlayer.GetComponent<SoundPlayer>().PlaySoundType("Click");

		if(name == "btnModeBack")
		{
			animation.Play("anim_btnmodeBack");

		}
		else if(name == "btnAmubsh")
		{
			// Scene values 2 and 3 mark ambush and survival for the analytics screen log, and
			// "GameMode" picks the game-over panels.
			PlayerPrefs.SetInt( "Scene", 2);
			PlayerPrefs.SetString("GameMode", "AmbushEnd");
			AmbushPanelMid.SetActive(true);
			AmbushPanelDown.SetActive(true);

			ModePanelMid.SetActive(false);
			ModePanelDown.SetActive(false);
		}
		
		else if(name 	== 	"btnSurvival")
		{
			PlayerPrefs.SetInt( "Scene", 3);
			PlayerPrefs.SetString("GameMode", "SurvivalEnd");
			ModePanelMid.SetActive(false);
			ModePanelDown.SetActive(false);
			
			SurvivalPanelMid.SetActive(true);
			SurvivalPanelDown.SetActive(true);
		}
		
		else if(name 	== 	"btnBackAmbush")
		{
			// Clearing the flag makes the reloaded scene 2 show the mode panels instead of
			// reopening ambush.
			PlayerPrefs.SetString("LevelSelection", "False");
			Application.LoadLevel(2);
		}
		
		else if(name 	== 	"btnSurvivalBack")
		{
			SurvivalPanelMid.SetActive(false);
			SurvivalPanelDown.SetActive(false);

			ModePanelMid.SetActive(true);
			ModePanelDown.SetActive(true);
		}
		else if(name 	== 	"btnDesertArena")
		{
			animation.Play("desert");
		}
		
		else if(name 	== 	"btnMountainVelly")
		{
			animation.Play("mount");
		}
		
	}
	
	
}
