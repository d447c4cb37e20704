using UnityEngine;

public class missileScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnCollisionEnter(Collision other){
		// Removal waits until the end of the frame, so the checks below still run.
		Destroy (gameObject) ;

		if (other.gameObject.tag == "enemy") {


			other.gameObject.GetComponent<enemyTankFireScript>().damege() ;

		}

		if (other.gameObject.name == "First Person Controller") {
			
			GameObject.Find("lifeBar").GetComponent<UISlider>().sliderValue -= 0.05f;
		}

	}

}
