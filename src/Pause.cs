using UnityEngine;

/// <summary>
/// The pause button. Holds the panels that the pause buttons' scripts find by the name
/// pauseScreenHandler and read in their Start.
/// </summary>
public class Pause : MonoBehaviour {
	
	public GameObject	pausePanel;
	public GameObject	gamePlayPanel;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Shows the pause panel over a stopped game; Resume undoes each step.
	/// </summary>
	void OnClick()
	{
		pausePanel.SetActive(true);
		gamePlayPanel.SetActive(false);
		Time.timeScale = 0;
	}
}
