// The engine's part for one level of the game: builds the GamePlay scene's objects as the scene
// holds them, rides the bike through the level and prints what the game's own scripts saved.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

// What the store, map and level screens save before a level.
PlayerPrefs.SetInt ("SelectedBike", 0);
PlayerPrefs.SetInt ("SelectEnv", 1);
PlayerPrefs.SetString ("LevelName", "level1");
Application.LoadLevel ("GamePlay");

GameObject ads = Make ("AdsManager", null, false);
AdsManager adsManager = ads.AddComponent<AdsManager> ();
adsManager.androidAdmobAppId = "ca-app-pub-3940256099942544~3347511713";
adsManager.androidAdmobBanner = "ca-app-pub-3940256099942544/6300978111";
adsManager.androidAdmobInterstitial = "ca-app-pub-3940256099942544/1033173712";
ads.SetActive (true);

foreach (string sound in new[] { "LevelOver", "starSound", "LevelCompSound" })
	Make (sound, null, true).AddComponent<AudioSource> ();
GameObject finishCam = Make ("FinishCam", null, true);
finishCam.tag = "FinishCam";
finishCam.AddComponent<Camera> ().enabled = false;
finishCam.AddComponent<Animator> ().enabled = false;

GameObject manager = Make ("ManagerGame", null, false);
ManagerGame game = manager.AddComponent<ManagerGame> ();
game.GameCompleteScreen = Make ("GameCompleteScreen", null, false);
game.GameOverScreen = Make ("GameOverScreen", null, false);
game.GamePauseScreen = Make ("GamePauseScreen", null, false);
game.Loading = Make ("Loading", null, false);
game.scoretxt = Make ("Score", null, true).AddComponent<Text> ();
game.levels = Make ("CityLevels", null, false);
game.levels2 = Make ("DragonLevels", null, false);
game.Bikes = new GameObject[10];
for (int i = 0; i < 10; i++) {
	Make ("level" + (i + 1), game.levels, false);
	Make ("level0" + (i + 1), game.levels2, false);
	game.Bikes[i] = Make ("Bike" + i, null, false);
}

GameObject bike = game.Bikes[0];
bike.AddComponent<Motorcycle_Controller> ();
bike.AddComponent<BoxCollider> ();
bike.AddComponent<Rigidbody> ();
bike.AddComponent<CoinCollection> ().gameoverscreen = game.GameOverScreen;
GameObject body = Make ("body trigger", bike, true);
body.AddComponent<BoxCollider> ();
body.AddComponent<BodyTrigger> ();

// Each trigger along the track, and the object whose script receives it as the bike passes.
var triggers = new List<(GameObject item, GameObject receiver)> {
	(Trigger ("Coin", "Coin", 10, null), bike),
	(Trigger ("Checkpoint", "Respawn", 20, null), bike),
	(Trigger ("Coin", "Coin", 30, null), bike),
	(Trigger ("Star", "star", 40, Make ("StarPickup", null, true)), body),
	(Trigger ("Goal", "magic", 60, null), body),
};
Make ("GoalFlag", triggers[4].item, false);
manager.SetActive (true);

// The rider holds the throttle; the game's per-frame prints are left out.
Host.Hold ("Horizontal", 1);
TextWriter console = Console.Out;
Console.SetOut (TextWriter.Null);
for (int frame = 0; frame < 1000 && Time.timeScale > 0; frame++) {
	Host.Frame (0.02f);
	foreach (var t in triggers.ToArray ())
		if (bike.transform.position.x >= t.item.transform.position.x) {
			t.receiver.SendMessage ("OnTriggerEnter", t.item.GetComponent<Collider> ());
			triggers.Remove (t);
		}
}
Console.SetOut (console);

Console.WriteLine ("bike x: " + bike.transform.position.x);
Console.WriteLine ("TotalScore: " + PlayerPrefs.GetInt ("TotalScore"));
Console.WriteLine ("level1stars: " + PlayerPrefs.GetInt ("level1stars"));
Console.WriteLine ("opll: " + PlayerPrefs.GetInt ("opll"));
Console.WriteLine ("complete screen on: " + game.GameCompleteScreen.activeSelf);
Console.WriteLine ("Time.timeScale: " + Time.timeScale);

static GameObject Make (string name, GameObject parent, bool active)
{
	GameObject g = new GameObject (name);
	g.transform.parent = parent?.transform;
	g.SetActive (active);
	return g;
}

static GameObject Trigger (string name, string tag, float x, GameObject parent)
{
	GameObject g = Make (name, parent, true);
	g.tag = tag;
	g.transform.position = new Vector3 (x, 0, 0);
	g.AddComponent<BoxCollider> ();
	return g;
}
