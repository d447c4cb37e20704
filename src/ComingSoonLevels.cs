using UnityEngine;

public class ComingSoonLevels : MonoBehaviour {

	GameObject	comingSoonPanel;


	// Use this for initialization
	void Start () {
		comingSoonPanel=GameObject.Find("ModeHandler").GetComponent<ModeHandlerScript>().ComingSoonPanel; 
	}
	
	// Update is called once per frame
void Update () {
		
	}
	
	/// <summary>
	/// The dialog itself closes the panel; any other object carrying this script opens it.
	/// </summary>
	void OnClick()
	{
		if(name == "ComingSoonDialog")
		{
			comingSoonPanel.SetActive(false);
		}
		else
		{
			comingSoonPanel.SetActive(true);
		}
	}
}
