using UnityEngine;

/// <summary>
/// Holds panel references. Other scripts find it by the name ModeHandler and read them in their
/// Start.
/// </summary>
public class ModeHandlerScript : MonoBehaviour {
	
	public GameObject	ModePanelMiddle;
	public GameObject	ModePanelDown;
	public GameObject	AmbushPanelMiddle;
	public GameObject	AmbushPanelDown;
	public GameObject	SurvivalPanelMiddle;
	public GameObject	SurvivalPanelDown;
	public GameObject	ComingSoonPanel;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
}
