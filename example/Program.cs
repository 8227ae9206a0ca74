// The engine's part for one level of the game: builds the GamePlay scene's objects as the scene
// holds them, rides the bike through the level and prints what the game's own scripts saved.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using static GamePlayScene;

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

GamePlayScene scene = new GamePlayScene ();
GameObject bike = scene.bike;

// Each trigger along the track, and the object whose script receives it as the bike passes.
var triggers = new List<(Collider item, GameObject receiver)> {
	(Trigger ("Coin", 10), bike),
	(Trigger ("Respawn", 20), bike),
	(Trigger ("Coin", 30), bike),
	(Trigger ("star", 40, Make ("StarPickup")), scene.body),
	(Trigger ("magic", 60), scene.body),
};
Make ("GoalFlag", triggers[4].item.gameObject, false);

// The rider holds the throttle; the game's per-frame prints are left out.
Host.Hold ("Horizontal", 1);
TextWriter console = Console.Out;
Console.SetOut (TextWriter.Null);
for (int frame = 0; frame < 1000 && Time.timeScale > 0; frame++) {
	Host.Frame (0.02f);
	foreach (var t in triggers.ToArray ())
		if (bike.transform.position.x >= t.item.transform.position.x) {
			t.receiver.SendMessage ("OnTriggerEnter", t.item);
			triggers.Remove (t);
		}
}
Console.SetOut (console);

Console.WriteLine ("bike x: " + bike.transform.position.x);
Console.WriteLine ("TotalScore: " + PlayerPrefs.GetInt ("TotalScore"));
Console.WriteLine ("level1stars: " + PlayerPrefs.GetInt ("level1stars"));
Console.WriteLine ("opll: " + PlayerPrefs.GetInt ("opll"));
Console.WriteLine ("complete screen on: " + scene.game.GameCompleteScreen.activeSelf);
Console.WriteLine ("Time.timeScale: " + Time.timeScale);
