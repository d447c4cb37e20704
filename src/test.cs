using UnityEngine;

public class test : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Anything that collides with this object is removed, whatever its tag.
	/// </summary>
	void OnCollisionEnter(Collision other){
		Destroy (other.gameObject) ;
		print ("Its Shooted");
	}

}
