using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in's statics are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Tests
{
	// Builds the level selection as its scene does: nine locks shown, the play panel hidden.
	private static levelSlectUI LevelSelection(int leveltoUnlock, out GameObject[] locks)
	{
		// The saved level is written before the component gets Awake and Start, so it is in place
		// when they run.
		PlayerPrefs.SetInt("LeveltoUnlock", leveltoUnlock);
		var ui = new GameObject().AddComponent<levelSlectUI>();
		// Eleven slots let each index equal its level number; slots 0 and 1 stay null.
		locks = new GameObject[11];
		for (int level = 2; level <= 10; level++)
			typeof(levelSlectUI).GetField("levellock" + level).SetValue(ui, locks[level] = new GameObject());
		ui._playPenals = new GameObject();
		ui._playPenals.SetActive(false);
		ui._levlselection = new GameObject();
		ui._loadingScreen = new GameObject();
		ui._loadingScreen.SetActive(false);
		ui.gameObject.SendMessage("Awake");
		ui.gameObject.SendMessage("Start");
		return ui;
	}

	/// <summary>
	/// With 3, locks 2 to 4 are hidden and 5 to 10 shown; with 0, every lock is shown, since each
	/// level from 2 up is above 1.
	/// </summary>
	[Theory]
	[InlineData(3)]
	[InlineData(0)]
	public void LevelSelectionHidesTheLocksUpToTheSavedLevel(int leveltoUnlock)
	{
		LevelSelection(leveltoUnlock, out var locks);
		for (int level = 2; level <= 10; level++)
			Assert.Equal(level > leveltoUnlock + 1, locks[level].activeSelf);
	}

	[Fact]
	public void PickingALevelLoadsTheNextSceneAndSavesItsNumberZeroBased()
	{
		// These reset a loaded level left by an earlier test, and -1 shows whether the click wrote
		// LevelNumber at all.
		Application.loadedLevel = 0;
		PlayerPrefs.SetInt("LevelNumber", -1);
		// With the file gone, its presence afterwards means this click saved.
		File.Delete("PlayerPrefs.txt");
		var ui = LevelSelection(0, out _);

		// "11" lies past the ten levels, and the test expects nothing to change.
		ui.OnClick("11");
		Assert.False(ui._loadingScreen.activeSelf);
		Assert.True(ui._levlselection.activeSelf);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(-1, PlayerPrefs.GetInt("LevelNumber"));

		// Button "4" is expected to load scene 1 and save 3, one less than its number.
		ui.OnClick("4");
		Assert.True(ui._loadingScreen.activeSelf);
		Assert.False(ui._levlselection.activeSelf);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Contains("LevelNumber=3", File.ReadAllLines("PlayerPrefs.txt"));
	}

	[Fact]
	public void BackHidesTheLevelSelectionAndShowsThePlayPanel()
	{
		var ui = LevelSelection(0, out _);
		ui.backbuton();
		Assert.False(ui._levlselection.activeSelf);
		Assert.True(ui._playPenals.activeSelf);
	}

	/// <summary>
	/// Each case gives the saved control number and the expected states: arrows 0 shows the arrow
	/// panel, wheel 1 enables the wheel, and touch 2 does neither.
	/// </summary>
	[Theory]
	[InlineData("ArrowControlEnable", 0, true, false)]
	[InlineData("SteeringControlEnable", 1, false, true)]
	[InlineData("TouchControlEnable", 2, false, false)]
	public void EachControlButtonSavesItsChoiceAndLetsTimeRun(string button, int currentControl, bool arrows, bool wheel)
	{
		// The value -1 proves the button wrote CurrentControl.
		PlayerPrefs.SetInt("CurrentControl", -1);
		var car = new GameObject();
		var steering = car.AddComponent<SteeringWhele>();
		var controls = car.AddComponent<controlOption>();
		controls.ArrowControlesPanel = new GameObject();
		controls.ControlePanel = new GameObject();
		controls.GameplayUI = new GameObject();
		controls.GameplayUI.SetActive(false);
		// Before any choice, one frame is expected to stop time and leave the arrow panel and the
		// wheel off.
		car.SendMessage("Start");
		car.SendMessage("Update");
		Assert.Equal(0, Time.timeScale);
		Assert.False(controls.ArrowControlesPanel.activeSelf);
		Assert.False(steering.enabled);

		car.SendMessage(button);
		Assert.Equal(currentControl, PlayerPrefs.GetInt("CurrentControl"));
		Assert.False(controls.ControlePanel.activeSelf);
		Assert.True(controls.GameplayUI.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal((arrows, wheel), (controls.ArrowControlesPanel.activeSelf, steering.enabled));

		// With ShowControles set, each frame puts the panel and the wheel back as the choice has them.
		controls.ShowControles = true;
		// Both are set against the choice, so only Update can restore them.
		controls.ArrowControlesPanel.SetActive(!arrows);
		steering.enabled = !wheel;
		car.SendMessage("Update");
		Assert.Equal((arrows, wheel), (controls.ArrowControlesPanel.activeSelf, steering.enabled));
	}

	private static ScoreController Score(int highScore, int totalScore)
	{
		PlayerPrefs.SetInt("HighScore", highScore);
		PlayerPrefs.SetInt("TotalScore", totalScore);
		// Score is set to 7 so the later check of 0 shows that Start resets it.
		ScoreController.score = 7;
		var score = new GameObject().AddComponent<ScoreController>();
		score.gameObject.SendMessage("Start");
		return score;
	}

	[Fact]
	public void ScoreSavesTheTotalAndANewBestOnly()
	{
		// Trace: Start gives score 0, best 40 and total 100; adding 30 saves total 130 but keeps
		// best 40 since 30 < 40; adding 20 more gives score 50, which is above 40, so Update saves
		// 50 as the best.
		var score = Score(40, 100);
		Assert.Equal((0, 40, 100), (ScoreController.score, score.highscore, ScoreController.totalScore));

		ScoreController.AddScore(30);
		score.gameObject.SendMessage("Update");
		Assert.Equal((30, 130, 130), (ScoreController.score, ScoreController.totalScore, PlayerPrefs.GetInt("TotalScore")));
		Assert.Equal((40, 40), (score.highscore, PlayerPrefs.GetInt("HighScore")));

		ScoreController.AddScore(20);
		score.gameObject.SendMessage("Update");
		Assert.Equal((50, 50), (score.highscore, PlayerPrefs.GetInt("HighScore")));
	}

	[Fact]
	public void APurchaseLowersScoreAndTheSavedTotal()
	{
		// From score 0 and total 50, a purchase of 20 leaves score at -20, so score can go below
		// zero, and total at 30, which is saved.
		Score(0, 50);
		ScoreController.DeduceScore(20);
		Assert.Equal((-20, 30, 30), (ScoreController.score, ScoreController.totalScore, PlayerPrefs.GetInt("TotalScore")));
	}

	[Fact]
	public void CharacterGeneratorMenuStatesKeepTheirStoredValues()
	{
		// Pins each enum member's number, so reordering or renumbering members fails the test.
		Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, new[] { charGen_ActionMode.character, charGen_ActionMode.items, charGen_ActionMode.skills, charGen_ActionMode.presets, charGen_ActionMode.body, charGen_ActionMode.face }.Select(mode => (int)mode));
		Assert.Equal(new[] { 0, 1, 2 }, new[] { charGen_MenuMode.character, charGen_MenuMode.items, charGen_MenuMode.skills }.Select(mode => (int)mode));
		Assert.Equal(new[] { 0, 1 }, new[] { charGen_SubMenuMode.char_body, charGen_SubMenuMode.char_face }.Select(mode => (int)mode));
	}
}
