using UnityEngine;

public class TankGeneralScript : MonoBehaviour {

	Vector3 direction;
	float angle;
	GameObject player;

	// Use this for initialization
	void Start () {
		GetComponent<NavMeshAgent>().destination = Camera.main.transform.position;
		transform.LookAt(GameObject.Find("Graphics").transform.position);
	}
	
	// Update is called once per frame
	void Update () {

		// Re-targets every frame so the agent keeps following the camera as it moves.
		GetComponent<NavMeshAgent>().destination = Camera.main.transform.position; 
		transform.LookAt(GameObject.Find("Graphics").transform.position);
	}
}
