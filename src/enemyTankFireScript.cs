/*
 * Controls an enemy tank that shoots missiles from its firePoint child and takes hits through
 * damege. The hit that brings health to exactly zero spawns a fire effect. It then asks the
 * TankHandler's Tank to spawn a replacement tank and a power-up at the parent's position, and
 * destroys the parent object.
 */
using UnityEngine;

public class enemyTankFireScript : MonoBehaviour {

	public GameObject missile;
	GameObject firePoint;
	public GameObject fireParticle ;
	
	public int  missileSpeed = 1000;

	public int health = 3;
	// Use this for initialization
	void Start () {
		
		firePoint = transform.FindChild("firePoint").gameObject ;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void fire(){
		
		GameObject missileCopy = Instantiate (missile , firePoint.transform.position, firePoint.transform.rotation) as GameObject;
		
		missileCopy.rigidbody.AddForce (missileCopy.transform.forward * missileSpeed, ForceMode.VelocityChange) ;
		
	
	}

	public void damege(){
		health -= 1 ;

		// Health starts at 3, so the third hit triggers this; further calls push health below zero
		// and skip it.
		if (health == 0) {
			GameObject  fireO = (GameObject)Instantiate (fireParticle , transform.position, transform.rotation);
			Destroy(fireO , 3.0f) ;
			OnDestroyy() ;

			Destroy(transform.parent.gameObject);

		}



	}

	void OnDestroyy(){

		createNewTank () ;
		placePowerup () ;
	}


	void createNewTank(){

		GameObject.Find ("TankHandler").GetComponent<Tank>().create ();

	}

	void placePowerup(){
		
		
		GameObject.Find ("TankHandler").GetComponent<Tank>().createPowerup(transform.parent.position);
	}
}
