/*
 * Unlocks level buttons: each active object tagged "level" is shown if its number is at most the
 * saved "ClearLevel" (default 1), and hidden otherwise.
 */
using UnityEngine;

public class DisplayLevels : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		int 		levelReached 	= 	PlayerPrefs.GetInt("ClearLevel", 1);
		print("CurrentLEVEL"+ levelReached);
		GameObject[]	levelArray	=	GameObject.FindGameObjectsWithTag("level");
		print("TOTAL LEVELS"+ levelArray.Length);
		foreach(GameObject obj in levelArray)
		{
			// Each level object's name must be a plain integer, because int.Parse throws on any
			// other text.
			int	lvl	=	int.Parse(obj.name);
				
			if(lvl <= levelReached)
			{
				obj.SetActive(true);
				print("Clear LEVELS"+ levelReached);
			}
			else
			{
				obj.SetActive(false);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	
	
	}
}
