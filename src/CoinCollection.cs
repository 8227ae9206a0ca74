/*
 * Tracks coin pickups and checkpoint saves for the object it sits on, and moves that object back
 * to its last saved checkpoint. Entering a checkpoint trigger writes the position to the
 * PlayerPrefs keys PlayerX, PlayerY and PlayerZ. Start (when the restart flag is 1), the O key and
 * respawn all read that position back. respawn makes the Rigidbody kinematic and then uses a
 * delayed Invoke of respawnKinemetic to release it one second later. Each frame, the box
 * collider's size and center are set from the SelectEnv preference.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CoinCollection : MonoBehaviour
{
    public int score = 0;

    BoxCollider boxcollider;

    AudioSource StarSound;

    public Vector3 pos;

    public GameObject checkpoints;

    public GameObject gameoverscreen;

    public GameObject moto;

    Quaternion rot = Quaternion.identity;
    // Use this for initialization
    void Start ()
    {

        boxcollider = GetComponent<BoxCollider>();

        StarSound = GameObject.Find("starSound").gameObject.GetComponent<AudioSource>();

        // The restart flag is reset to 0 after use, so only the first Start after it is set moves
        // the object to the checkpoint.
        if(PlayerPrefs.GetInt("restart") == 1){
            transform.position = new Vector3(PlayerPrefs.GetFloat("PlayerX"), PlayerPrefs.GetFloat("PlayerY"), PlayerPrefs.GetFloat("PlayerZ"));
            PlayerPrefs.SetInt("restart", 0);
        }

    }
	
	// Update is called once per frame
	void Update ()
    {

        if(Input.GetKeyDown("o"))
        {
            transform.position = new Vector3(PlayerPrefs.GetFloat("PlayerX"), PlayerPrefs.GetFloat("PlayerY"), PlayerPrefs.GetFloat("PlayerZ"));   
        }



        // If SelectEnv is neither 1 nor 2, the collider keeps its current shape.
        if(PlayerPrefs.GetInt("SelectEnv") == 1)
        {
            boxcollider.size = new Vector3(0.8639685f, 2.1f, 0.7f);
            boxcollider.center = new Vector3(0.864359f, 0.6333081f, 1.204123e-07f);
        }

        else if (PlayerPrefs.GetInt("SelectEnv") == 2)
        {
            boxcollider.size = new Vector3(0.8639685f, 0.72f, 0.7f);
            boxcollider.center = new Vector3(0.864359f, -0.09f, 1.204123e-07f);
        }
        



    }

    public void respawnKinemetic() {
        gameObject.GetComponent<Rigidbody>().isKinematic = false;
    }

    public void respawn() {
        transform.position = new Vector3(PlayerPrefs.GetFloat("PlayerX"), PlayerPrefs.GetFloat("PlayerY"), PlayerPrefs.GetFloat("PlayerZ"));
        gameObject.GetComponent<Rigidbody>().isKinematic = true;
        transform.rotation = Quaternion.identity;
        gameoverscreen.SetActive(false);
        // Invoke finds the method by its name string, so renaming respawnKinemetic stops this call
        // without a compile error.
        Invoke("respawnKinemetic", 1f);
    }

    void OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.tag == "Respawn")
        {
            PlayerPrefs.SetFloat ("PlayerX", gameObject.transform.position.x);
            PlayerPrefs.SetFloat ("PlayerY", gameObject.transform.position.y);
            PlayerPrefs.SetFloat ("PlayerZ", gameObject.transform.position.z);
            // Deactivating the checkpoint object makes each checkpoint save only once.
            obj.gameObject.SetActive (false);
            rot = transform.rotation;
            StartCoroutine(Checkpoints(1.0f));

         }


       if (obj.gameObject.tag == "Coin")
        {
            score++;
            PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + score);
            StarSound.Play();
            // Destroying the coin stops the same coin from being counted again.
            Destroy(obj.gameObject);
            print(score);
        }




    }

    /// <summary>
    /// Shows the checkpoints object for time seconds and plays the sound, then hides the object
    /// again.
    /// </summary>
    IEnumerator Checkpoints (float time)
    {
        checkpoints.SetActive(true);

        StarSound.Play();

        yield return new WaitForSeconds(time);
        checkpoints.SetActive(false);
    }




}
