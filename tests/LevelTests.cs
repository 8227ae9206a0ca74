using UnityEngine;
using Xunit;
using static GamePlayScene;

public class LevelTests : Scene
{
	GamePlayScene scene;
	ManagerGame game;
	BodyTrigger rider;

	// The GamePlay scene built after the level screens saved their choice, and its first frame.
	void Play (int env = 1, string level = "level4")
	{
		PlayerPrefs.SetInt ("SelectEnv", env);
		PlayerPrefs.SetString ("LevelName", level);
		scene = new GamePlayScene ();
		game = scene.game;
		rider = scene.body.GetComponent<BodyTrigger> ();
		Frames (1);
	}

	void Hit (string tag, GameObject parent = null) { scene.body.SendMessage ("OnTriggerEnter", Trigger (tag, 0, parent)); }

	[Fact]
	public void LevelSetUpShowsTheChosenBikeMapAndLevel ()
	{
		PlayerPrefs.SetInt ("SelectedBike", 3);
		PlayerPrefs.SetInt ("TotalScore", 42);
		Play (2, "level03");
		Assert.True (game.Bikes[3].activeSelf && !game.Bikes[0].activeSelf);
		Assert.True (game.levels2.activeSelf && !game.levels.activeSelf);
		Assert.True (game.levels2.transform.GetChild (2).gameObject.activeSelf);
		Assert.Same (game.Skybox1, RenderSettings.skybox);
		Assert.Equal (3, PlayerPrefs.GetInt ("LevelUnlock2"));
		Assert.Contains ("AdMob: BannerView shown", output.ToString ());
		Assert.Equal ("42", game.scoretxt.text);
	}

	[Fact]
	public void LevelClearRewardsOnceUnlocksAndStopsTime ()
	{
		PlayerPrefs.SetInt ("TotalScore", 5);
		Play (1, "level2");
		game.GameComplete = true;
		Frames (1, 2.5f);
		Assert.False (game.GameCompleteScreen.activeSelf);
		Frames (0.5f, 1);
		Assert.Equal (105, PlayerPrefs.GetInt ("TotalScore"));
		Assert.Equal (2, PlayerPrefs.GetInt ("opll"));
		Assert.Equal ("level2", PlayerPrefs.GetString ("LevelClear"));
		Assert.True (game.GameCompleteScreen.activeSelf);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void LevelClearRaisesOnlyItsOwnMapsProgressAndAddsItsHundredOnce ()
	{
		PlayerPrefs.SetInt ("opll", 5);
		Play (2, "level07");
		game.LevelClear ();
		game.LevelClear ();
		Assert.Equal (100, PlayerPrefs.GetInt ("TotalScore"));
		Assert.Equal (7, PlayerPrefs.GetInt ("opll2"));
		Assert.Equal (5, PlayerPrefs.GetInt ("opll"));

		PlayerPrefs.SetInt ("opll2", 9);
		game.LevelClear ();
		Assert.Equal (9, PlayerPrefs.GetInt ("opll2"));
	}

	[Fact]
	public void GameOverShowsItsScreenAfterFourSeconds ()
	{
		Play ();
		AudioSource levelOver = GameObject.Find ("LevelOver").GetComponent<AudioSource> ();
		levelOver.Play ();
		game.GameOver = true;
		Frames (1, 3.5f);
		Assert.False (game.GameOverScreen.activeSelf);
		Frames (0.5f);
		Assert.True (game.GameOverScreen.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.False (levelOver.isPlaying || game.GameOver);
	}

	[Fact]
	public void PauseResumeAndExit ()
	{
		Play ();
		game.LevelPause ();
		Assert.True (game.GamePauseScreen.activeSelf);
		Assert.Equal (0, Time.timeScale);
		game.Resume ();
		Assert.False (game.GamePauseScreen.activeSelf);
		Assert.Equal (1, Time.timeScale);
		game.sounddestroy ();
		Frames (3);
		Assert.Null (GameObject.Find ("LevelOver"));
		game.Exit ();
		Assert.True (game.Loading.activeSelf);
		Frames (3);
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void RestartAndRespawnShowAnAdAndReload ()
	{
		Play ();
		game.ReStart ();
		Assert.Contains ("AdMob: InterstitialAd shown", output.ToString ());
		Frames (3);
		Assert.Equal ("Level_Selection", Application.loadedLevelName);

		Play ();
		PlayerPrefs.SetFloat ("PlayerX", 25);
		game.respawnnn ();
		Assert.Contains ("Unity Ads: ad shown", output.ToString ());
		Assert.Equal (1, PlayerPrefs.GetInt ("restart"));
		Frames (3);
		Assert.Equal ("GamePlay", Application.loadedLevelName);
		Play ();
		Assert.Equal (25, scene.bike.transform.position.x);
		Assert.Equal (0, PlayerPrefs.GetInt ("restart"));
	}

	[Fact]
	public void RiderFinishesPicksAStarAndReachesTheGoal ()
	{
		Play ();
		Hit ("Finish");
		Assert.True (scene.finishCam.GetComponent<Camera> ().enabled && scene.finishCam.GetComponent<Animator> ().enabled);

		GameObject pickup = Make ("pickup");
		Hit ("star", pickup);
		Assert.True (GameObject.Find ("starSound").GetComponent<AudioSource> ().isPlaying);
		Assert.Equal (1, PlayerPrefs.GetInt ("level4stars"));
		Assert.False (pickup);

		Collider goal = Trigger ("magic");
		GameObject flag = Make ("flag", goal.gameObject, false);
		scene.body.SendMessage ("OnTriggerEnter", goal);
		Assert.True (GameObject.Find ("LevelCompSound").GetComponent<AudioSource> ().isPlaying);
		Assert.True (flag.activeSelf && game.GameComplete);
		Frames (2.5f);
		Assert.True (scene.bike);
		Frames (0.5f);
		Assert.False (scene.bike);

		// After the finish a crash keeps the stars and does not end the game.
		Hit ("Untagged");
		Assert.True (Motorcycle_Controller.crash);
		Assert.Equal (1, PlayerPrefs.GetInt ("level4stars"));
		Assert.False (game.GameOver);
	}

	[Fact]
	public void RiderCrashesOnceAndThenIgnoresEverything ()
	{
		PlayerPrefs.SetInt ("level4stars", 2);
		Play ();
		Hit ("Untagged");
		Assert.True (Motorcycle_Controller.crash && game.GameOver);
		Assert.True (scene.body.GetComponent<AudioSource> ().isPlaying);
		Assert.Equal (0, PlayerPrefs.GetInt ("level4stars"));

		game.GameOver = false;
		GameObject pickup = Make ("pickup");
		Hit ("star", pickup);
		Hit ("magic");
		rider.hurdleCollision ();
		Assert.True (pickup);
		Assert.False (game.GameComplete || game.GameOver);
	}

	[Fact]
	public void StarsAreSavedOnlyForTheCityLevels ()
	{
		PlayerPrefs.SetInt ("level01stars", 7);
		Play (2, "level01");
		Hit ("star", Make ("pickup"));
		Assert.Equal (7, PlayerPrefs.GetInt ("level01stars"));
	}

	[Fact]
	public void CoinsAndCheckpoints ()
	{
		Play (2);
		BoxCollider box = scene.bike.GetComponent<BoxCollider> ();
		Assert.Equal (new Vector3 (0.8639685f, 0.72f, 0.7f), box.size);
		scene.bike.transform.position = new Vector3 (7, 1, 0);
		Collider checkpoint = Trigger ("Respawn");
		scene.bike.SendMessage ("OnTriggerEnter", checkpoint);
		Assert.False (checkpoint.gameObject.activeSelf);
		Assert.Equal (7, PlayerPrefs.GetFloat ("PlayerX"));
		AudioSource star = GameObject.Find ("starSound").GetComponent<AudioSource> ();
		Frames (1);

		Collider coin = Trigger ("Coin");
		scene.bike.SendMessage ("OnTriggerEnter", coin);
		Assert.True (star.isPlaying);
		scene.bike.SendMessage ("OnTriggerEnter", Trigger ("Coin"));
		Assert.Equal (3, PlayerPrefs.GetInt ("TotalScore"));
		Assert.False (coin);

		CoinCollection coins = scene.bike.GetComponent<CoinCollection> ();
		Rigidbody body = scene.bike.GetComponent<Rigidbody> ();
		scene.bike.transform.position = new Vector3 (50, 0, 0);
		game.GameOverScreen.SetActive (true);
		coins.respawn ();
		Assert.Equal (new Vector3 (7, 1, 0), scene.bike.transform.position);
		Assert.True (body.isKinematic);
		Assert.False (game.GameOverScreen.activeSelf);
		Frames (1);
		Assert.False (body.isKinematic);

		scene.bike.transform.position = new Vector3 (50, 0, 0);
		Host.Press ("o");
		Frames (0.5f);
		Assert.Equal (7, scene.bike.transform.position.x);
	}

	[Fact]
	public void HurdleTakesControlAndCrashesTheRider ()
	{
		Play ();
		GameObject hurdle = Make ("hurdle");
		hurdle.tag = "hurdle";
		Add<hurdles> ();
		Frames (0.5f);
		GameObject.Find ("hurdles").SendMessage ("OnCollisionEnter", new Collision { gameObject = hurdle });
		Assert.False (Motorcycle_Controller.isControllable);
		Assert.True (Motorcycle_Controller.crash && game.GameOver);
	}

	[Fact]
	public void BikeClearsItsFlagsAndRidesByInputWhileItCan ()
	{
		Motorcycle_Controller.crash = true;
		Motorcycle_Controller.isControllable = false;
		Motorcycle_Controller bike = Add<Motorcycle_Controller> ();
		Frames (0.5f);
		Assert.True (Motorcycle_Controller.isControllable && !Motorcycle_Controller.crash);
		Host.Hold ("Horizontal", 1);
		Frames (0.5f);
		Assert.Equal (5, bike.transform.position.x);
		Motorcycle_Controller.isControllable = false;
		Frames (0.5f);
		Motorcycle_Controller.isControllable = true;
		Motorcycle_Controller.crash = true;
		Frames (0.5f);
		Assert.Equal (5, bike.transform.position.x);
	}

	[Fact]
	public void FuelStationStandPlaysWhenTheRiderLeaves ()
	{
		CheckPointManager station = Add<CheckPointManager> ();
		station.fuelStationStand = Add<Animation> ().gameObject;
		station.SendMessage ("OnTriggerExit", Trigger ("Untagged"), SendMessageOptions.RequireReceiver);
		Assert.False (station.fuelStationStand.GetComponent<Animation> ().isPlaying);
		GameObject rider = Make ("body trigger");
		station.SendMessage ("OnTriggerExit", rider.AddComponent<BoxCollider> (), SendMessageOptions.RequireReceiver);
		Assert.True (station.fuelStationStand.GetComponent<Animation> ().isPlaying);
	}
}
