/*
 * Shows the survival results by reading SurvivalHandler's static kill counts into three labels.
 */
using UnityEngine;

public class SurvivalScoreHandler : MonoBehaviour {
	private UILabel tankDestroyed;
	private UILabel bossesTankDestroyed;
	private UILabel totalScore;
	private int tank;
	private int bosses;
	private int total;
	// Use this for initialization
	void Start () {
		total = 0;
		tank = SurvivalHandler.normalTankKilled;
		bosses = SurvivalHandler.bossesTankKilled;
		// The total stays 0 unless both counts are nonzero. For example, 2 tanks and 3 bosses give
		// 200 + 1500 = 1700.
		if(tank!=0 && bosses!=0){
			total = (tank*100)+(bosses*500);
		}
		tankDestroyed = GameObject.Find("TankDestroyed").GetComponent<UILabel>();
		bossesTankDestroyed = GameObject.Find("BossTankDestroyed").GetComponent<UILabel>();
		totalScore = GameObject.Find("TotalScore").GetComponent<UILabel>();
		tankDestroyed.text = tank.ToString();
		bossesTankDestroyed.text = bosses.ToString();
		totalScore.text = total.ToString();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
