// The GamePlay scene's objects as the scene holds them, with the scripts on them: in Unity the
// engine builds them from the scene file, here the host does. ManagerGame's Awake reads the prefs
// that the store, map and level screens saved before.
using UnityEngine;
using UnityEngine.UI;

public class GamePlayScene
{
	public ManagerGame game;
	public GameObject bike, body, finishCam;

	public GamePlayScene ()
	{
		foreach (string sound in new[] { "LevelOver", "starSound", "LevelCompSound" })
			Make (sound).AddComponent<AudioSource> ();
		finishCam = Make ("FinishCam");
		finishCam.tag = "FinishCam";
		finishCam.AddComponent<Camera> ().enabled = false;
		finishCam.AddComponent<Animator> ().enabled = false;

		GameObject manager = Make ("ManagerGame", null, false);
		game = manager.AddComponent<ManagerGame> ();
		game.GameCompleteScreen = Make ("GameCompleteScreen", null, false);
		game.GameOverScreen = Make ("GameOverScreen", null, false);
		game.GamePauseScreen = Make ("GamePauseScreen", null, false);
		game.Loading = Make ("Loading", null, false);
		game.scoretxt = Make ("Score").AddComponent<Text> ();
		game.Skybox1 = new Material ();
		game.Skybox2 = new Material ();
		game.Skybox3 = new Material ();
		game.levels = Make ("CityLevels");
		game.levels2 = Make ("DragonLevels");
		game.Bikes = new GameObject[10];
		for (int i = 0; i < 10; i++) {
			Make ("level" + (i + 1), game.levels, false);
			Make ("level0" + (i + 1), game.levels2, false);
			game.Bikes[i] = Make ("Bike" + i, null, false);
		}

		bike = game.Bikes[0];
		bike.AddComponent<Motorcycle_Controller> ();
		bike.AddComponent<BoxCollider> ();
		bike.AddComponent<Rigidbody> ();
		CoinCollection coins = bike.AddComponent<CoinCollection> ();
		coins.gameoverscreen = game.GameOverScreen;
		coins.checkpoints = Make ("Checkpoint", null, false);
		body = Make ("body trigger", bike);
		body.AddComponent<BoxCollider> ();
		body.AddComponent<BodyTrigger> ();
		manager.SetActive (true);
	}

	public static GameObject Make (string name, GameObject parent = null, bool active = true)
	{
		GameObject g = new GameObject (name);
		g.transform.parent = parent?.transform;
		g.SetActive (active);
		return g;
	}

	// A trigger collider with that tag at x along the track.
	public static Collider Trigger (string tag, float x = 0, GameObject parent = null)
	{
		GameObject g = Make (tag, parent);
		g.tag = tag;
		g.transform.position = new Vector3 (x, 0, 0);
		return g.AddComponent<BoxCollider> ();
	}
}
