/*
 * Handles the main menu's buttons. Start finds the MenuHandler object, copies the panel references
 * from its Menu component, and reapplies the saved sound state through its SoundHandler so that
 * volume and button visibility match the stored choice. OnClick plays a click sound, then branches
 * on the clicked object's name to swap panels, toggle sound, quit, open web pages, or share.
 */
using UnityEngine;

public class myScript : MonoBehaviour { 
	
	/// <summary>
	/// Base address of the Facebook feed dialog; shareTOFB appends its query parameters.
	/// </summary>
	const string FACEBOOK_URL ="http://www.facebook.com/dialog/feed"; 
	
	private GameObject	gameobjectFinder;
	
	private GameObject	MenuMiddlePanel;
	private GameObject	MenuLeftPanel;
	private GameObject	MenuRightPanel;
	private GameObject	MenuBackgroundPanel;
	private GameObject	MenuTitlePanel;
	private GameObject	OptionMiddlePanel;
	private GameObject	OptionDownPanel;
	private GameObject	OptionBackGroundPanel;
	private GameObject	exitDialogPanel;
	private GameObject	InfoPanel;
	private GameObject	LeaderPanel;
	
	
	public	AudioClip	clickSound;
	/// <summary>
	/// Saved sound state, read once in Start.
	/// </summary>
	private	bool		sound;
	
	// Use this for initialization
	void Start () {
		
		gameobjectFinder				=	GameObject.Find("MenuHandler");
		exitDialogPanel					= 	gameobjectFinder.GetComponent<Menu>().exitDialoguePanel;
		MenuBackgroundPanel				= 	gameobjectFinder.GetComponent<Menu>().mainMenuBackgroundPanel;
		MenuMiddlePanel					= 	gameobjectFinder.GetComponent<Menu>().mainMenuMiddlePanel;
		MenuLeftPanel					= 	gameobjectFinder.GetComponent<Menu>().mainMenuLeftPanel;
		MenuRightPanel					= 	gameobjectFinder.GetComponent<Menu>().mainMenuRightPanel;
		MenuTitlePanel					= 	gameobjectFinder.GetComponent<Menu>().mainMenuTitlePanel;
		OptionMiddlePanel				=	gameobjectFinder.GetComponent<Menu>().OptionMiddlePanel;
		OptionDownPanel					=	gameobjectFinder.GetComponent<Menu>().OptionDownPanel;
		OptionBackGroundPanel			=	gameobjectFinder.GetComponent<Menu>().OptionBackGroundPanel;
		InfoPanel						=	gameobjectFinder.GetComponent<Menu>().InfoScreen;
		LeaderPanel						=	gameobjectFinder.GetComponent<Menu>().LeaderBoard;
		
		// soundOn and soundOff use buttons that SoundHandler caches in its own Start, so that
		// Start must already have run.
		sound							=	gameobjectFinder.GetComponent<SoundHandler>().soundstate();
		
		
		if(sound){
			gameobjectFinder.GetComponent<SoundHandler>().soundOn();
			
		}
		else{
			gameobjectFinder.GetComponent<SoundHandler>().soundOff();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick(){

		// Plays before the name checks, so every button clicks.
		Camera.main.audio.PlayOneShot(clickSound);
		if(name == "btnPlay")
		{
			animation.Play("anim_btnPlay");
		}
		
		else if(name == "btnExit")
		{
			// The exit dialog replaces the three menu panels, and btnNo restores exactly these
			// three.
			MenuMiddlePanel.SetActive(false);
			MenuLeftPanel.SetActive(false);
			MenuRightPanel.SetActive(false);
			exitDialogPanel.SetActive(true);
			
		}
		
		else if(name == "btnNo")
		{
			MenuMiddlePanel.SetActive(true);
			MenuLeftPanel.SetActive(true);
			MenuRightPanel.SetActive(true);
			exitDialogPanel.SetActive(false);
			
		}
		
		else if(name == "btnYes")
		{
			Application.Quit();
		}
		
		else if(name == "btnSetting")
		{
			// Settings hides all five main-menu panels and shows the three option panels.
			MenuMiddlePanel.SetActive(false);
			MenuLeftPanel.SetActive(false);
			MenuRightPanel.SetActive(false);
			MenuBackgroundPanel.SetActive(false);
			MenuTitlePanel.SetActive(false);
			OptionBackGroundPanel.SetActive(true);
			OptionMiddlePanel.SetActive(true);
			OptionDownPanel.SetActive(true);
			
		}
		
		else if(name == "btnOptionBack")
		{
			// Going back reloads scene 1 instead of re-enabling the hidden menu panels.
			Application.LoadLevel(1);
		}
		
		else if(name == "btnSoundOff")
		{
			// The visible button shows the current state, so pressing the Off button turns sound
			// on, and pressing the On button turns it off.
			gameobjectFinder.GetComponent<SoundHandler>().soundOn();
		}
		
		else if(name == "btnSoundOn")
		{
			gameobjectFinder.GetComponent<SoundHandler>().soundOff();
		}
		 
		else if(name == "btnLeaderBoard")
		{
			MenuMiddlePanel.SetActive(false);
			MenuLeftPanel.SetActive(false);
			MenuRightPanel.SetActive(false);
			LeaderPanel.SetActive(true);
			print("LeaderBoard clicked!!!!");
		}
		
		else if(name == "btnMoreGames")
		{
			// Opens a store page in the system browser and leaves the menu as it is.
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample%20Studio&hl=en");
			print("MoreGames clicked!!!!");
		}
		
		else if(name == "btnInfo")
		{
			print("Info Button clicked!!!!");
			MenuMiddlePanel.SetActive(false);
			MenuLeftPanel.SetActive(false);
			MenuRightPanel.SetActive(false);
			InfoPanel.SetActive(true);
		}

		else if(name == "btnShare")
		{
			print("Share Button clicked!!!!");
			shareTOFB();
		}
		
	}


	
	public	void	shareTOFB()
	{

// Values other than app_id are URL-escaped so spaces and punctuation survive in the query string.
Application.OpenURL(FACEBOOK_URL +
			"?app_id=" + "YOUR_FACEBOOK_APP_ID" +
			"&link=" + WWW.EscapeURL(
			"https://play.google.com/store/apps/details?id=com.samplestudio.tankbattle.defense.attack") + //link
			"&name=" + WWW.EscapeURL("Tank Battles: Combat Arena")+ //name
			"&caption=" + WWW.EscapeURL("A Product of Sample Studio")+
			"&description=" + WWW.EscapeURL("Playing Tank Battles: Combat Arena") +
			"&picture=" + WWW.EscapeURL("https://images.example/icon.png") +  //image
			"&redirect_uri=" + WWW.EscapeURL("https://www.facebook.com/")

			);

					
	}
	
	public	void	PlayButtonMethod()
	{
		
		// Clearing "LevelSelection" makes ModeButtonHandler start on the mode choice instead of
		// the ambush panels.
		PlayerPrefs.SetString("LevelSelection", "False");
		
		Application.LoadLevel(2);
		
	}
	
}
