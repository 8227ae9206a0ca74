/*
 * Makes a fire object flare, with sound, when a collider tagged Dragon enters this trigger, and
 * puts it out when that collider leaves.
 */
using UnityEngine;
using System.Collections;

public class Dragon : MonoBehaviour {

	public GameObject DragonFire;
    private AudioSource FireSound;
	// Use this for initialization
	void Start () {
        // Needs a scene object named FireSound with an AudioSource, or Start throws.
        FireSound = GameObject.Find("FireSound").gameObject.GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider obj){
        
		if (obj.gameObject.tag == "Dragon") {
			print ("Firing"+obj.gameObject.transform.name);
            // The fire burns for 2 seconds, goes out for 0.2 seconds, then comes back on with
            // sound and stays on until OnTriggerExit.
            StartCoroutine(DragonFiringSettings(2, 0.2f));

		}
	}
	void OnTriggerExit(Collider obj){
		if (obj.gameObject.tag == "Dragon") {
			print ("Firing"+obj.gameObject.transform.name);
			DragonFire.SetActive (false);

		}
	}
    IEnumerator DragonFiringSettings( float time1,float time2)
    {
        DragonFire.SetActive(true);
        FireSound.Play();
        yield return new WaitForSeconds(time1);
        DragonFire.SetActive(false);
        yield return new WaitForSeconds(time2);

        DragonFire.SetActive(true);
        FireSound.Play();
    }
}
