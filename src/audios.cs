using UnityEngine;

public class audios : MonoBehaviour {


	private AudioSource startsound;

	// Use this for initialization
	void Start () {



		startsound =  this.gameObject.GetComponent<AudioSource>();

		Invoke ("Play", 0.5f);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void Play () {

		startsound.Play();
	}
}
