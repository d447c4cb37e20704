/*
 * Logs a Google Analytics screen view chosen by the saved "Scene" value: 1 is the menu, 2 is
 * ambush, 3 is survival. Other values, or a missing analytics instance, log nothing.
 */
using UnityEngine;

public class analyticsScript : MonoBehaviour {
	
	int	sceneNum;
	
	// Use this for initialization
	void Start () { 
	
		sceneNum = PlayerPrefs.GetInt("Scene", 1);

		if (GoogleAnalytics.instance){
			if(sceneNum == 1)
				GoogleAnalytics.instance.LogScreen("Tank Battle MenuScreen");
			
			else if( sceneNum == 2)
			GoogleAnalytics.instance.LogScreen("Tank Battle AmbushMode");
			
			else if ( sceneNum == 3)
			GoogleAnalytics.instance.LogScreen("Tank Battle SurvivalMode");
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
}
