using UnityEngine;

public class desmodel : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Destroys this object three seconds after its Start runs.
		Destroy(gameObject, 3F);	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
}
