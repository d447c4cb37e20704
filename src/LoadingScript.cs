using UnityEngine;

public class LoadingScript : MonoBehaviour {
	
	public 	GameObject 		progressBarP;
	float timer = 2.0f;
	float progress =  0.01f;
	
	// Use this for initialization
	void Start () {
	
		
	}
	
	// Update is called once per frame
	void Update () {
	
		timer = timer - Time.deltaTime;
		
		if(timer <= 0)
		{
			 	// After a 2 s wait the bar gains 0.01 per frame, about 99 frames.
			 	progress		=	 progress + 0.01f;

				progressBarP.GetComponent<UISlider>().sliderValue = progress;
			
			if(progress >= 1f)
			{
				PlayerPrefs.SetInt("Scene", 1);
				Application.LoadLevel(1);
			}	
			
		}
	
	}
}
