/*
 * Keeps a high-score table in PlayerPrefs and caches its three scores and names in fields. Each
 * update method compares the new score with the cached values, shifts lower entries down through
 * PlayerPrefs, and then rereads the cache. For this reason getValues must have run before any
 * update.
 */
using UnityEngine;

public class TopScorerLists : MonoBehaviour {
	
	int		firstPosScore;
	int		secondPosScore;
	int		thirdPosScore;
	string		firstPosName;
	string		secondPosName;
	string		thirdPosName;
	
	
	// Use this for initialization
	void Start () { 
	
	
		// Scores are cached here, and read again after each update.
		getValues();
		
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
	
	void	getValues()
	{

		firstPosScore	=	PlayerPrefs.GetInt("FirstScore", 0);
		secondPosScore	=	PlayerPrefs.GetInt("SecondScore", 0);
		thirdPosScore	=	PlayerPrefs.GetInt("ThirdScore", 0);
		
		firstPosName	=	PlayerPrefs.GetString("FirstName", string.Empty);
		secondPosName	=	PlayerPrefs.GetString("SecondName", string.Empty);
		thirdPosName	=	PlayerPrefs.GetString("ThirdName", string.Empty);
		
	}
	
	public	void	topThreescoreListUpdate(int newScore)
	{
		
		// Ties go to the higher slot, and the old third score is dropped. Example: with a cache of
		// 50, 30, 20, a new score of 40 falls to the next branch and leaves 50, 40, 30.
		if(newScore >= firstPosScore)
		{
			PlayerPrefs.SetInt("ThirdScore", secondPosScore);
			PlayerPrefs.SetInt("SecondScore", firstPosScore);
			PlayerPrefs.SetInt("FirstScore", newScore);		
			
		}
		
		else if(newScore < firstPosScore && newScore >= secondPosScore)
		{
			PlayerPrefs.SetInt("ThirdScore", secondPosScore);
			PlayerPrefs.SetInt("SecondScore", newScore);		
			
		}
		
		else if(newScore < secondPosScore && newScore >= thirdPosScore)
		{
			PlayerPrefs.SetInt("ThirdScore", newScore);		
			
		}
		
		getValues();
	}
	
	/// <summary>
	/// In this two-slot version a displaced second score is discarded, and ThirdScore is never
	/// touched.
	/// </summary>
	public	void	topTwoScoreListUpdate(int newScore)
	{
		
		if(newScore >= firstPosScore)
		{
			PlayerPrefs.SetInt("SecondScore", firstPosScore);
			PlayerPrefs.SetInt("FirstScore", newScore);		
			
		}
		
		else if(newScore < firstPosScore && newScore >= secondPosScore)
		{
			PlayerPrefs.SetInt("SecondScore", newScore);		
			
		}
		
		getValues();
	}
	
	public	void	topScorerListUpdate(int newScore)
	{
		
		// Unlike the other two updates, an equal score does not replace first place here.
		if(newScore > firstPosScore)
		{	
			PlayerPrefs.SetInt("FirstScore", newScore);		
			
		}
		
		getValues();
	}
	
	public	int	getFirstPosition()
	{
		return	firstPosScore;
	}
	
	public	int	getSecondPosition()
	{
		return	secondPosScore;
	}
	
	public	int	getThirdPosition()
	{
		return	thirdPosScore;
	}
	
}
