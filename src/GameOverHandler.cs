/*
 * Shows the game-over panels for the mode that the mode menu saved under "GameMode", and uses the
 * ambush layout when nothing was saved.
 */
using UnityEngine;

public class GameOverHandler : MonoBehaviour {

	public	GameObject	GSurvivalTitlePanel;
	public	GameObject	GAmbushTitlePanel;
	public	GameObject	GSurvivalMiddlePanel;
	public	GameObject	GAmbushMiddlePanel;
	public	GameObject	LeaderBordPanel;
	
	private string 		modeOfGame;
	
	// Use this for initialization
	void Start () {
		
		modeOfGame		=	PlayerPrefs.GetString("GameMode", "AmbushEnd");
		
		// Any value other than "SurvivalEnd" or "AmbushEnd" leaves both sets of panels as they
		// are.
		if(modeOfGame == "SurvivalEnd")
		{
			GSurvivalTitlePanel.SetActive(true);
			GSurvivalMiddlePanel.SetActive(true);
		}
		
		else if(modeOfGame == "AmbushEnd")
		{
			GAmbushTitlePanel.SetActive(true);
			GAmbushMiddlePanel.SetActive(true);
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
