using UnityEngine;

public class GameOverButtonsListener : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
	
	
	void OnClick()
	{
		if(name == "btnMenu")
		{
			// Loads build index 1, the scene other back buttons return to.
			Application.LoadLevel(1);
		}
	}
}
