/*
 * Runs one gameplay scene. On Awake it reads PlayerPrefs to show the chosen bike, environment
 * group and level child, to set the skybox, and to record that level's number under LevelUnlock or
 * LevelUnlock2. Update copies TotalScore into the score text and, once GameComplete or GameOver is
 * set, schedules LevelClear or LevelOver. Those methods and the pause handler stop the game with
 * Time.timeScale 0 and show a screen. The button handlers set restart so that Update restores the
 * time scale, then show Loading and load a scene after three seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ManagerGame : MonoBehaviour {
	
	public static int Counter = 0;
	public  GameObject GameCompleteScreen,GameOverScreen,GamePauseScreen,levels,levels2;
	public Material Skybox1,Skybox2,Skybox3;
	private AudioSource LevelOverSound;
	public GameObject Loading;
	public GameObject[] Bikes;
	public Text scoretxt;
	/// <summary>
	/// bb is the one-shot guard for the level-clear bonus: Start sets it to 1, and LevelClear
	/// changes it to 2 after adding 100.
	/// </summary>
	public int a,bb;

	public bool GamePause = false;
	public bool GameComplete = false;
	public bool GameOver = false;
	/// <summary>
	/// While this is set, Update clears both end flags and forces the time scale back to 1 on every
	/// frame.
	/// </summary>
	public bool restart = false;


    void Awake()
    {
	

		
		// The key defaults to 0, so bike 0 shows when nothing was stored; values outside 0 to 9
		// activate no bike.
		int Selectbike = PlayerPrefs.GetInt("SelectedBike");
	

		if(Selectbike == 0){
			
			Bikes[0].gameObject.SetActive(true);
			

		}
		else if(Selectbike == 1)
		{
			
			Bikes[1].gameObject.SetActive(true);
		
	

		}
		else if(Selectbike == 2)
		{
		
			Bikes[2].gameObject.SetActive(true);


		}
		else if(Selectbike == 3)
		{
		
			Bikes[3].gameObject.SetActive(true);
		
		

		}else if(Selectbike == 4)
		{
			
			
			Bikes[4].gameObject.SetActive(true);
		
			

		}else if(Selectbike == 5)
		{
			

			Bikes[5].gameObject.SetActive(true);
		
			

		}else if(Selectbike == 6)
		{
			
			Bikes[6].gameObject.SetActive(true);
			

		}else if(Selectbike == 7)
		{
			

			Bikes[7].gameObject.SetActive(true);
		

		}else if(Selectbike == 8)
		{
		

			Bikes[8].gameObject.SetActive(true);
		

		}else if(Selectbike == 9)
		{
			
			Bikes[9].gameObject.SetActive(true);

		}

		// Only 1 and 2 switch the two level groups; any other value leaves both as they were
		// placed in the scene.
		int selectEnv = PlayerPrefs.GetInt ("SelectEnv");

		if(selectEnv == 1){
		
			levels.SetActive(true);
			levels2.SetActive (false);
		} 


		if(selectEnv == 2){
			levels.SetActive(false);
			levels2.SetActive (true);
		} 




		// Names level1 to level10 activate child n-1 of levels and store n in LevelUnlock; level01
		// to level010 do the same on levels2 with LevelUnlock2. For example, level3 stores 3,
		// activates child 2 and uses Skybox1. Unknown names change nothing.
		string datalevel = PlayerPrefs.GetString("LevelName");


		if (datalevel == "level1"){
			PlayerPrefs.SetInt("LevelUnlock",1);

			levels.transform.GetChild(0).gameObject.SetActive (true);
			RenderSettings.skybox = Skybox3;

		}

		else if (datalevel == "level2"){
			PlayerPrefs.SetInt("LevelUnlock",2);

			levels.transform.GetChild(1).gameObject.SetActive (true);
			RenderSettings.skybox = Skybox2;
		}

		else if (datalevel == "level3"){
			PlayerPrefs.SetInt("LevelUnlock",3);


			levels.transform.GetChild(2).gameObject.SetActive (true);
			RenderSettings.skybox = Skybox1;
		}

		else if (datalevel == "level4"){
			PlayerPrefs.SetInt("LevelUnlock",4);

			// No skybox is assigned for this level, so the skybox already set for the scene stays.
			levels.transform.GetChild(3).gameObject.SetActive (true);
		}

		else if (datalevel == "level5"){
			PlayerPrefs.SetInt("LevelUnlock",5);
		

			levels.transform.GetChild(4).gameObject.SetActive (true);
			RenderSettings.skybox = Skybox3;
		}

		else if (datalevel == "level6"){
			PlayerPrefs.SetInt("LevelUnlock",6);

			levels.transform.GetChild(5).gameObject.SetActive (true);
			RenderSettings.skybox = Skybox2;
		}

		else if (datalevel == "level7"){
			PlayerPrefs.SetInt("LevelUnlock",7);

			levels.transform.GetChild(6).gameObject.SetActive (true);
			RenderSettings.skybox = Skybox1;
		}

		else if (datalevel == "level8"){
		
			PlayerPrefs.SetInt("LevelUnlock",8);
			levels.transform.GetChild(7).gameObject.SetActive (true);
			RenderSettings.skybox = Skybox2;

		}
		else if (datalevel == "level9"){
			
			PlayerPrefs.SetInt("LevelUnlock",9);
			levels.transform.GetChild(8).gameObject.SetActive (true);
			RenderSettings.skybox = Skybox1;

		}	else if (datalevel == "level10"){
			
			PlayerPrefs.SetInt("LevelUnlock",10);
			levels.transform.GetChild(9).gameObject.SetActive (true);
			RenderSettings.skybox = Skybox3;
		}






		else if (datalevel == "level01"){
			PlayerPrefs.SetInt("LevelUnlock2",1);

			levels2.transform.GetChild(0).gameObject.SetActive (true);
			RenderSettings.skybox = Skybox2;

		}

		else if (datalevel == "level02"){
			PlayerPrefs.SetInt("LevelUnlock2",2);

			levels2.transform.GetChild(1).gameObject.SetActive (true);
			RenderSettings.skybox = Skybox2;
		}

		else if (datalevel == "level03"){
			PlayerPrefs.SetInt("LevelUnlock2",3);


			levels2.transform.GetChild(2).gameObject.SetActive (true);
			RenderSettings.skybox = Skybox1;
		}

		else if (datalevel == "level04"){
			PlayerPrefs.SetInt("LevelUnlock2",4);

			// As with level4, the skybox is left unchanged.
			levels2.transform.GetChild(3).gameObject.SetActive (true);
		}

		else if (datalevel == "level05"){
			PlayerPrefs.SetInt("LevelUnlock2",5);


			levels2.transform.GetChild(4).gameObject.SetActive (true);
			RenderSettings.skybox = Skybox3;
		}

		else if (datalevel == "level06"){
			PlayerPrefs.SetInt("LevelUnlock2",6);

			levels2.transform.GetChild(5).gameObject.SetActive (true);
			RenderSettings.skybox = Skybox2;
		}

		else if (datalevel == "level07"){
			PlayerPrefs.SetInt("LevelUnlock2",7);

			levels2.transform.GetChild(6).gameObject.SetActive (true);
			RenderSettings.skybox = Skybox1;
		}

		else if (datalevel == "level08"){

			PlayerPrefs.SetInt("LevelUnlock2",8);
			levels2.transform.GetChild(7).gameObject.SetActive (true);
			RenderSettings.skybox = Skybox2;

		}
		else if (datalevel == "level09"){

			PlayerPrefs.SetInt("LevelUnlock2",9);
			levels2.transform.GetChild(8).gameObject.SetActive (true);
			RenderSettings.skybox = Skybox1;

		}	else if (datalevel == "level010"){

			PlayerPrefs.SetInt("LevelUnlock2",10);
			levels2.transform.GetChild(9).gameObject.SetActive (true);
			RenderSettings.skybox = Skybox3;
		}


		

	}


	void Start () {
		
		bb = 1;

		// Time scale is global and survives scene loads, so a scene entered from a frozen screen
		// would otherwise stay paused.
		Time.timeScale = 1;
		AdsManager.instance.ShowBanner ();
		// Needs an active object named LevelOver that carries an AudioSource, because Find does
		// not return inactive objects.
		LevelOverSound = GameObject.Find ("LevelOver").gameObject.GetComponent<AudioSource> ();
	}


	void Update () {
		print (PlayerPrefs.GetInt ("restart"));

		///respawn

	


		if (Input.GetKeyDown (KeyCode.L)) {
			print ("da");
			// Coordinate keys that were never saved read as 0, which places this object at the
			// origin.
			transform.position = new Vector3 (PlayerPrefs.GetFloat ("PlayerX"), PlayerPrefs.GetFloat ("PlayerY"), PlayerPrefs.GetFloat ("PlayerZ"));
		}
			
		scoretxt.text = PlayerPrefs.GetInt ("TotalScore").ToString ();

		
		if (GameComplete == true) {
			print (string.Empty);
			// The call is scheduled again on each frame the flag stays true; the bb guard keeps
			// the score bonus to a single award.
			Invoke ("LevelClear", 3f);


		}
		if (GameOver == true) {
			// LevelOver clears GameOver, so scheduling stops once it has run.
			Invoke ("LevelOver", 4f);

		}


		// Update still runs at time scale 0, so this releases the freeze and lets the three-second
		// waits in the loading coroutines finish.
		if (restart == true) {
			
			GameComplete = false;
			GameOver = false;

			Time.timeScale = 1;
		}
		
	}



	public void LevelClear () {
		PlayerPrefs.SetInt ("restart", 0);
		// Records the name of the level that was just finished under LevelClear.
		PlayerPrefs.SetString("LevelClear",PlayerPrefs.GetString("LevelName"));



		int levelUnlock = PlayerPrefs.GetInt ("LevelUnlock");
		int levelUnlock2 = PlayerPrefs.GetInt ("LevelUnlock2");
		int selectEnv = PlayerPrefs.GetInt ("SelectEnv");

		print (selectEnv + "Maps");
		print(PlayerPrefs.GetInt ("LevelUnlock"));


		if (bb == 1) {

			PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + 100);
			bb = 2;
		}



		if (selectEnv == 1) {




			// Progress is not recorded when the loaded scene is named Level14.
			if (Application.loadedLevelName != "Level14") {

				// opll holds the highest level number reached and only grows: with opll 2 and
				// LevelUnlock 3 it becomes 3, while replaying level1 afterwards leaves it at 3.
				if (PlayerPrefs.GetInt ("opll") < levelUnlock) {
					PlayerPrefs.SetInt ("opll", levelUnlock);

					print (PlayerPrefs.GetInt ("opll"));
				}
			}


		} else if(selectEnv == 2) {


			if (Application.loadedLevelName != "Level14") {
				// Applies the same rule to the second environment, using opll2 and LevelUnlock2.
				if (PlayerPrefs.GetInt ("opll2") < levelUnlock2) {
					PlayerPrefs.SetInt ("opll2", levelUnlock2);

					print (PlayerPrefs.GetInt ("opll2"));
				} 
			}
				
			}

		GameCompleteScreen.SetActive(true);
		
		Time.timeScale = 0;
		
		
	}
	
	public void LevelOver () {
		GameOverScreen.SetActive (true);
		Time.timeScale = 0;
		
		GameOver = false;
		LevelOverSound.Stop ();	
	}
	public void sounddestroy(){
		// Removes the LevelOver sound object three seconds after the call.
		Destroy (LevelOverSound.gameObject, 3);
	}
	public void LevelPause () {
		// Pause and level clear reset the restart key to 0, while respawnnn sets it to 1.
		PlayerPrefs.SetInt ("restart", 0);
		GamePauseScreen.SetActive(true);
		
		
		Time.timeScale = 0;
		
	}

	public void respawnnn () {
		AdsManager.instance.ShowAd ();
		PlayerPrefs.SetInt ("restart", 1);

		// Setting restart lets Update restore the time scale, so the wait in LoadingRespawn can
		// elapse.
		restart = true;

		StartCoroutine (LoadingRespawn ());

	}

	public void ReStart () {
		AdsManager.instance.ShowAd ();

	 restart = true;

		StartCoroutine (LoadingRestart ());
		
	}
	
	public void Exit () {
		 restart = true;
		// Unlike the other handlers, this one resumes time directly.
		Time.timeScale = 1;
		StartCoroutine (LoadingHome());

	}

	public void Resume () {
		
		
		GamePauseScreen.SetActive (false);
		Time.timeScale = 1;
		
	}

	/// <summary>
	/// Each loading coroutine shows the Loading object and loads its scene after three seconds of
	/// scaled time.
	/// </summary>
	IEnumerator LoadingHome()
	{
		
		Loading.SetActive(true);
		yield return new WaitForSeconds (3);
		Application.LoadLevel ("MainMenu"); 
	}
	IEnumerator LoadingRespawn()
	{

		Loading.SetActive(true);
		yield return new WaitForSeconds (3);
		Application.LoadLevel ("GamePlay"); 


	}
	IEnumerator LoadingRestart()
	{

		Loading.SetActive(true);
		yield return new WaitForSeconds (3);
		Application.LoadLevel ("Level_Selection"); 

	}
}
