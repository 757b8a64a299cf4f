// Plays the engine's part for the game's scripts: builds the scenes, passes on the taps of buttons,
// one a line on standard input, and runs a frame after each.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Holds every object of the current scene in creation order, and Frame and Load's Awake and Start
// passes walk it in that order; Load clears it, while static state such as PlayerPrefs,
// Time.timeScale and ScoreController.score carries over from one scene to the next.
var scene = new List<GameObject>();
// Load sets these three fields; levelSelect is used only while the level selection is loaded, and
// controls and score only in GameScene, where Print reads them.
levelSlectUI levelSelect = null;
controlOption controls = null;
ScoreController score = null;

// Objects added inactive still get Awake and Start from Load, but Frame skips their Update until
// something activates them.
GameObject Add(string name, bool active = true)
{
	var gameObject = new GameObject(name);
	gameObject.SetActive(active);
	scene.Add(gameObject);
	return gameObject;
}

void Frame()
{
	// The active objects are chosen before any Update runs, so an object that another object's
	// Update activates waits until the next frame.
	foreach (var gameObject in scene.Where(o => o.activeSelf).ToList())
		gameObject.SendMessage("Update");
}

// Builds the scene of Application.loadedLevel: 0 the level selection, 1 the game.
void Load()
{
	scene.Clear();
	if (Application.loadedLevel == 0) {
		Application.loadedLevelName = "LevelSelect";
		levelSelect = Add("LevelSelect").AddComponent<levelSlectUI>();
		// Fills the fields levellock2 to levellock10 by name, nine objects in all.
		for (int level = 2; level <= 10; level++)
			typeof(levelSlectUI).GetField("levellock" + level).SetValue(levelSelect, Add("levellock" + level));
		levelSelect._playPenals = Add("PlayPanel", false);
		levelSelect._levlselection = Add("LevelSelection");
		levelSelect._loadingScreen = Add("LoadingScreen", false);
	} else {
		Application.loadedLevelName = "GameScene";
		var car = Add("Car");
		car.AddComponent<SteeringWhele>();
		controls = car.AddComponent<controlOption>();
		controls.ArrowControlesPanel = Add("ArrowControlesPanel");
		controls.ControlePanel = Add("ControlePanel");
		controls.GameplayUI = Add("GameplayUI", false);
		score = Add("Score").AddComponent<ScoreController>();
	}
	// Every object gets Awake before any object gets Start, inactive ones included.
	foreach (var gameObject in scene.ToList())
		gameObject.SendMessage("Awake");
	foreach (var gameObject in scene.ToList())
		gameObject.SendMessage("Start");
}

void Print()
{
	Console.WriteLine("scene " + Application.loadedLevelName + ": " + string.Join(", ", scene.Select(o => o.name + (o.activeSelf ? " on" : " off"))));
	if (Application.loadedLevelName == "GameScene")
		Console.WriteLine($"  wheel enabled {controls._SteeringWheleScript.enabled}, timeScale {Time.timeScale}, score {ScoreController.score}, high score {score.highscore}, total {ScoreController.totalScore}");
	// GetInt gives 0 for a key never set, so a first run with no PlayerPrefs.txt prints zeros.
	Console.WriteLine("  saved: " + string.Join(", ", new[] { "LeveltoUnlock", "LevelNumber", "CurrentControl", "HighScore", "TotalScore" }.Select(key => key + "=" + PlayerPrefs.GetInt(key))));
}

Load();
Print();
string line;
while ((line = Console.ReadLine()) != null) {
	// The index is kept from before the tap so that a LoadLevel call made by the tap or by the
	// frame shows up as a change.
	int level = Application.loadedLevel;
	if (Application.loadedLevelName == "LevelSelect") {
		// In the level selection, any line other than "back" goes to OnClick as the button's name,
		// as "4" does in the tests.
		if (line == "back")
			levelSelect.backbuton();
		else
			levelSelect.OnClick(line);
	}
	else if (line == "arrows")
		controls.ArrowControlEnable();
	else if (line == "wheel")
		controls.SteeringControlEnable();
	else if (line == "touch")
		controls.TouchControlEnable();
	else if (line.Split(' ') is ["coin", var points] && int.TryParse(points, out var coin))
		ScoreController.AddScore(coin);
	else if (line.Split(' ') is ["buy", var cost] && int.TryParse(cost, out var price))
		ScoreController.DeduceScore(price);
	else
		Console.WriteLine("taps in the game: arrows, wheel, touch, coin N, buy N");
	// Runs after every line, unknown ones included.
	Frame();
	if (Application.loadedLevel != level) {
		// A new scene is built and given one frame, so Print shows the state after its first
		// Update.
		Load();
		Frame();
	}
	Print();
}
// The engine saves PlayerPrefs when the game quits.
PlayerPrefs.Save();
