/*
 * Fires a missile from the main camera when clicked, spawning it at the camera's position and
 * facing.
 */
using UnityEngine;

public class player : MonoBehaviour {
	
	public GameObject missile;
	public bool editor = false ;
	public float missileSpeed = 150;
	
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		if (Input.GetMouseButtonDown (0)) {
			
		}
	}
	
	void OnClick(){

		print ("Mouse Button Down");
		GameObject missileCopy = Instantiate (missile , Camera.main.transform.position, Camera.main.transform.rotation) as GameObject;
		
		// VelocityChange ignores mass, so the missile starts at missileSpeed along its forward
		// axis; the prefab needs a Rigidbody.
		missileCopy.rigidbody.AddForce (missileCopy.transform.forward * missileSpeed, ForceMode.VelocityChange) ;
		
		
		
	}
}
