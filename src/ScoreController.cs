/*
 * Keeps the run score and a running total in static fields so any script can add or deduct points.
 * Update saves any higher score as the high score, and each change rewrites the saved total.
 */
using UnityEngine;

public class ScoreController : MonoBehaviour 
{
	public static int score = 0;
	public static int totalScore;

	public int highscore;
	public int LastScore;
	
	private AudioClip money;
	
	void Start()
	{
		// The run score restarts at 0 in each scene, unlike the saved total.
		score = 0;
		highscore = PlayerPrefs.GetInt("HighScore");
		totalScore = PlayerPrefs.GetInt("TotalScore");
	}
	
	void Update()
	{
		if (score > highscore) {
			highscore = score;
			PlayerPrefs.SetInt("HighScore", highscore);
			
		}
		if (Input.GetButtonDown("Fire1") && Application.loadedLevelName == "GameScene"){
		}else if(Input.GetButtonDown("Fire2")){
			
		}
	}
	
	public static void AddScore(int PointValue) {
		score += PointValue;
		totalScore += PointValue;
		PlayerPrefs.SetInt("TotalScore", totalScore);
	}
	public static void DeduceScore(int PurchasedCost) {
		score -= PurchasedCost;
		totalScore -= PurchasedCost;
		PlayerPrefs.SetInt("TotalScore", totalScore);
	}	
}
