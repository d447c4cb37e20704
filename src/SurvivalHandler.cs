/*
 * Runs endless survival waves. On every physics step it counts objects tagged "Enemy", and once
 * none are left it copies its wave counters into the static kill fields and spawns a fresh wave.
 * The score screen reads those static fields later.
 */
using UnityEngine;

public class SurvivalHandler : MonoBehaviour {
	public static int normalTankKilled;
	public static int bossesTankKilled;
	private int normalTank;
	private int Bosses;
	public GameObject[] enemies = new GameObject[3];
	private int enemyCounter;
	// Use this for initialization
	void Start () {
		normalTank = 1;
		Bosses = 1;
		normalTankKilled = 0;
		bossesTankKilled = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void FixedUpdate () {
		enemyCounter = GameObject.FindGameObjectsWithTag("Enemy").Length;
		
		if(enemyCounter<1){
			// The statics take the counters for the wave just cleared. For example, the first
			// empty check publishes 1 and 1, then the spawn raises them to 2 and 3.
			normalTankKilled = normalTank;
			bossesTankKilled = Bosses;
			print("NoramlKelled"+normalTankKilled+"  BOsses"+bossesTankKilled);
			
			createRandomEnemies();
		}
	
		
	}
	
	void createRandomEnemies(){
		GameObject[] generatedPositionObj = GameObject.FindGameObjectsWithTag("EnemyGeneratedPosition");
		normalTank=normalTank+1;
		Bosses = Bosses+2;
		// Each of the three prefabs takes its position and its rotation from two separately chosen
		// random spawn points.
		Instantiate(
				enemies[0],
                         generatedPositionObj[Random.Range(0,generatedPositionObj.Length)].transform.position,
                         generatedPositionObj[Random.Range(0,generatedPositionObj.Length)].transform.rotation); 
		Instantiate(
				enemies[1],
                         generatedPositionObj[Random.Range(0,generatedPositionObj.Length)].transform.position,
                         generatedPositionObj[Random.Range(0,generatedPositionObj.Length)].transform.rotation);
		Instantiate(
				enemies[2],
                         generatedPositionObj[Random.Range(0,generatedPositionObj.Length)].transform.position,
                         generatedPositionObj[Random.Range(0,generatedPositionObj.Length)].transform.rotation);
	}
}
