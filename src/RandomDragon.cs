using UnityEngine;

public class RandomDragon : MonoBehaviour {
    public GameObject Dragon;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter (Collider player)
	{
		if (player.gameObject.tag == "shida") {

			Dragon.SetActive (true);

		}
	
	}
}
