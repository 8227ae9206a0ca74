/*
 * Reacts to trigger contacts on the rider's body by tag and drives the level outcome. "Finish"
 * sets the static finish flag and turns on the finish camera, "magic" marks the game complete, and
 * "star" counts and saves collected stars. Most other tags count as a crash, handled the same way
 * as hurdleCollision. Every branch is skipped once the static Motorcycle_Controller.crash is set,
 * and finish decides whether a crash still resets the stars and ends the game.
 */
using UnityEngine;
using UnityEngine.UI;

public class BodyTrigger : MonoBehaviour {

	public AudioClip bonesCrackSound;
	public AudioClip hitSound;
	public AudioClip oohCrowdSound;

	AudioSource bonesCrackSC;
	AudioSource hitSC;
	AudioSource oohCrowdSC;

	public GUIText winText;
	public GUIText crashText;

	public Color winTextColor;
	public Color crashTextColor;

    bool nextLevel;

    GameObject FinishCam;

    ManagerGame GameManager;
    int star;

    AudioSource StarSound;
    AudioSource LevelCompSound;
    // Use this for initialization
    void Start () {

		GameManager = FindObjectOfType <ManagerGame>();
        FinishCam = GameObject.FindGameObjectWithTag("FinishCam");
       
        // The scene must hold objects named starSound and LevelCompSound, otherwise Find returns
        // null and Start throws.
        StarSound = GameObject.Find("starSound").gameObject.GetComponent<AudioSource>();
        LevelCompSound = GameObject.Find("LevelCompSound").gameObject.GetComponent<AudioSource>();



        // finish is static and outlives scene loads, so it is cleared here for each new run.
        finish = false;	
		//Ignore collision detection with the level parent
		Physics.IgnoreCollision (this.GetComponent <Collider>(), this.transform.parent.GetComponent <Collider>());
		
		// Separate sources let the three crash clips play at the same time.
		bonesCrackSC = this.gameObject.AddComponent <AudioSource>();
		hitSC = this.gameObject.AddComponent <AudioSource>();
		oohCrowdSC = this.gameObject.AddComponent <AudioSource>();
		
		bonesCrackSC.playOnAwake = false;
		hitSC.playOnAwake = false;
		oohCrowdSC.playOnAwake = false;
		
		bonesCrackSC.rolloffMode = AudioRolloffMode.Linear;
		hitSC.rolloffMode = AudioRolloffMode.Linear;
		oohCrowdSC.rolloffMode = AudioRolloffMode.Linear;
		
		bonesCrackSC.clip = bonesCrackSound;
		hitSC.clip = hitSound;
		oohCrowdSC.clip = oohCrowdSound;
	}
		
	void OnTriggerEnter (Collider obj)
	{

		if (obj.gameObject.tag == "Finish" && !Motorcycle_Controller.crash)
		{
            finish = true;
            FinishCam.gameObject.GetComponent<Camera>().enabled = true;
            FinishCam.gameObject.GetComponent<Animator>().enabled =true;
		} 
		if (obj.gameObject.tag == "magic" && !Motorcycle_Controller.crash)
        {
            LevelCompSound.Play();
            obj.gameObject.transform.GetChild(0).gameObject.SetActive(true);
			Motorcycle_Controller MC = transform.root.GetComponent<Motorcycle_Controller>();

            Destroy(MC.gameObject,3f);


            GameManager.GameComplete = true;

           
            print("magiccom");
        }
        else if (obj.gameObject.tag == "star" && !Motorcycle_Controller.crash)
        {
            StarSound.Play();
            star++;
            string levelName = PlayerPrefs.GetString("LevelName");
            // Only names level1 to level10 are saved: with LevelName "level3" and star 2, the key
            // "level3stars" becomes 2.
            for (int level = 1; level <= 10; level++)
            {
                if (levelName == "level" + level)
                {
                    PlayerPrefs.SetInt(levelName + "stars", star);
                    print(PlayerPrefs.GetInt(levelName + "stars"));
                    break;
                }
            }
            // Removing the parent takes the whole pickup away so it cannot trigger again.
            Destroy(obj.gameObject.transform.parent.gameObject);
        }


        else if (obj.gameObject.tag != "Checkpoint" && 
					obj.gameObject.tag != "Finish" &&
					obj.gameObject.tag != "Star" &&
					obj.gameObject.tag != "DF" && !Motorcycle_Controller.crash)
		{
            Motorcycle_Controller.crash = true;
			bonesCrackSC.Play();
			hitSC.Play();
			oohCrowdSC.Play();
			
            // A crash after reaching the finish keeps the saved stars and does not end the game.
            if(finish==false)
            {
                PlayerPrefs.SetInt(PlayerPrefs.GetString("LevelName")+ "stars", 0);
                GameManager.GameOver = true;
            }
		}
    }

    void Update()
    {
        print(PlayerPrefs.GetInt("opll"));
    }
    /// <summary>
    /// This is the same crash handling as the trigger's fallback branch, for callers outside
    /// physics, and the crash check makes the sounds play only once.
    /// </summary>
    public void hurdleCollision()
    {
        if (!Motorcycle_Controller.crash)
        {
            Motorcycle_Controller.crash = true;
            bonesCrackSC.Play();
            hitSC.Play();
            oohCrowdSC.Play();

            if (finish == false)
            {
                PlayerPrefs.SetInt(PlayerPrefs.GetString("LevelName") + "stars", 0);
                GameManager.GameOver = true;
            }
        }
    }
    public static bool finish = false;
}
