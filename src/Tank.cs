/*
 * Spawns enemy tanks at a random object tagged tankLocation and drops a random power-up that
 * removes itself after ten seconds.
 */
using UnityEngine;

public class Tank : MonoBehaviour {

	public GameObject TankPrefab;

	public GameObject[] powerUps;
	// Use this for initialization
	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void create(){

		GameObject[] spawnPlaces =  GameObject.FindGameObjectsWithTag ("tankLocation");
		
		// Integer Random.Range excludes its maximum, so every index is valid, but at least one
		// tagged object must exist.
		Vector3 spawnPlace = spawnPlaces [Random.Range(0,spawnPlaces.Length)].transform.position;

		Instantiate (TankPrefab, spawnPlace , Quaternion.identity);
	}


	public void createPowerup(Vector3 position){


		int no = Random.Range (0, powerUps.Length);
		print (no);

		GameObject currentPowerup  =(GameObject) Instantiate (powerUps [Random.Range (0,powerUps.Length)],new Vector3(position.x,1.55f,position.z), Quaternion.identity);

		Destroy (currentPowerup , 10.0f);
	}
}
