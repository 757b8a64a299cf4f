/*
 * Drives the level-select menu. On start it reads the count saved under LeveltoUnlock and hides
 * the lock overlay on each level button that count reaches. A level button passes its number as a
 * string to OnClick. OnClick shows the loading screen, loads the next scene in build order and
 * saves a zero-based LevelNumber for that scene to read. The back button returns to the play panel
 * and asks AdsScript for an interstitial.
 */
using UnityEngine;

public class levelSlectUI : MonoBehaviour 
{
	public GameObject levellock2;
	public GameObject levellock3;
	public GameObject levellock4;
	public GameObject levellock5;
	public GameObject levellock6;
	public GameObject levellock7;
	public GameObject levellock8;
	public GameObject levellock9;
	public GameObject levellock10;

	/// <summary>
	/// These are the menu panels toggled by OnClick and backbuton: the play panel, the level grid
	/// and the loading screen.
	/// </summary>
	public GameObject _playPenals,_levlselection,_loadingScreen;
	public static bool _levelseletion;
	private int _levelunlock;
	// Use this for initialization
	private void Awake ()
	{
		// This is read in Awake so the value is in place before Start applies it; a missing key
		// gives 0, which leaves every lock from level 2 up visible.
		_levelunlock = PlayerPrefs.GetInt("LeveltoUnlock");
	}
	void Start ()
	{
		_levelseletion = false;

		// Level 1 has no lock; a count of n unlocks levels 2 through n+1, so a stored 3 hides the
		// locks of levels 2, 3 and 4.
		if(_levelunlock >= 1){
			levellock2.SetActive(false);
		}
		if(_levelunlock >= 2){
			levellock3.SetActive(false);
		}
		if(_levelunlock >= 3){
			levellock4.SetActive(false);
		}
		if(_levelunlock >= 4){
			levellock5.SetActive(false);
		}
		if(_levelunlock >= 5){
			levellock6.SetActive(false);
		}
		if(_levelunlock >= 6){
			levellock7.SetActive(false);
		}
		if(_levelunlock >= 7){
			levellock8.SetActive(false);
		}
		if(_levelunlock >= 8){
			levellock9.SetActive(false);
		}
		if(_levelunlock >= 9){
			levellock10.SetActive(false);
		}
		if(_levelunlock >= 10){
			levellock10.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
////////////////////////////////level selection onclick function/////////////////////////////////////	
public void  OnClick(string click)
{
	// Button strings "1" to "10" map to LevelNumber 0 to 9; any other string matches no case, and
	// nothing happens.
	switch (click)
		{
		case "1":{
				_loadingScreen.SetActive(true);
				Debug.Log("working with 1");
				_levlselection.SetActive(false);
				// Every case loads the same scene, the one after the current scene in build order
				// (index 1 from index 0), so the chosen level is told apart only by the saved
				// LevelNumber.
				Application.LoadLevel(Application.loadedLevel + 1);
				PlayerPrefs.SetInt("LevelNumber", 0);
				// Save writes the prefs out at once instead of waiting for the application to
				// quit.
				PlayerPrefs.Save();
				AdsScript.Instance._ADbannerHide();
		}
        break;
		case "2":{
				_loadingScreen.SetActive(true);
				_levlselection.SetActive(false);
				Application.LoadLevel(Application.loadedLevel + 1);
				PlayerPrefs.SetInt("LevelNumber", 1);
				PlayerPrefs.Save();
				AdsScript.Instance._ADbannerHide();
		}
        break;
		case "3":{
				_loadingScreen.SetActive(true);
				_levlselection.SetActive(false);
				Application.LoadLevel(Application.loadedLevel + 1);
				PlayerPrefs.SetInt("LevelNumber", 2);
				PlayerPrefs.Save();
				AdsScript.Instance._ADbannerHide();
		}
        break;
		case "4":{
				_loadingScreen.SetActive(true);
				_levlselection.SetActive(false);
				Application.LoadLevel(Application.loadedLevel + 1);
				PlayerPrefs.SetInt("LevelNumber", 3);
				PlayerPrefs.Save();
				AdsScript.Instance._ADbannerHide();
		}
        break;
		case "5":{
				_loadingScreen.SetActive(true);
				_levlselection.SetActive(false);
				Application.LoadLevel(Application.loadedLevel + 1);
				PlayerPrefs.SetInt("LevelNumber", 4);
				PlayerPrefs.Save();
				AdsScript.Instance._ADbannerHide();
		}
        break;
		case "6":{
				_loadingScreen.SetActive(true);
				_levlselection.SetActive(false);
				Application.LoadLevel(Application.loadedLevel + 1);
				PlayerPrefs.SetInt("LevelNumber", 5);
				PlayerPrefs.Save();
				AdsScript.Instance._ADbannerHide();
		}
        break;
		case "7":{
				_loadingScreen.SetActive(true);
				_levlselection.SetActive(false);
				Application.LoadLevel(Application.loadedLevel + 1);
				PlayerPrefs.SetInt("LevelNumber", 6);
				PlayerPrefs.Save();
				AdsScript.Instance._ADbannerHide();
		}
        break;
		case "8":{
				_loadingScreen.SetActive(true);
				_levlselection.SetActive(false);
				Application.LoadLevel(Application.loadedLevel + 1);
				PlayerPrefs.SetInt("LevelNumber", 7);
				PlayerPrefs.Save();
				AdsScript.Instance._ADbannerHide();
		}
        break;
		case "9":{
				_loadingScreen.SetActive(true);
				_levlselection.SetActive(false);
				Application.LoadLevel(Application.loadedLevel + 1);
				PlayerPrefs.SetInt("LevelNumber", 8);
				PlayerPrefs.Save();
				AdsScript.Instance._ADbannerHide();
		}
        break;
		case "10":{
				_loadingScreen.SetActive(true);
				_levlselection.SetActive(false);
				Application.LoadLevel(Application.loadedLevel + 1);
				PlayerPrefs.SetInt("LevelNumber", 9);
				PlayerPrefs.Save();
				AdsScript.Instance._ADbannerHide();
		}
        break;
		}
	}
////////////////////////////////level selection onclick function end/////////////////////////////////////
////////////////////////////////level selection back button/////////////////////////////////////
public void backbuton()
{
	// This hides the level grid and returns to the play panel before the interstitial request.
	_levlselection.SetActive(false);
	_playPenals.SetActive(true);
	AdsScript.Instance._ADInterstitialShow();
}
////////////////////////////////level selection back button end/////////////////////////////////////
}
