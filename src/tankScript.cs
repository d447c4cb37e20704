using UnityEngine;

public class tankScript : MonoBehaviour {

	public tankScript(){



	}

	// Use this for initialization
	void Start () {

		 transform.GetComponent<NavMeshAgent>().destination  = Camera.main.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
	

		// The tank retargets every frame so it keeps chasing the moving camera.
		transform.GetComponent<NavMeshAgent>().destination  = Camera.main.transform.position;

	}
}
