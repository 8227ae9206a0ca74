using UnityEngine;

public class hurdles : MonoBehaviour {
	BodyTrigger body;

	// Use this for initialization
	void Start () {
		body = FindObjectOfType<BodyTrigger> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision hurdle){
		if (hurdle.gameObject.tag == "hurdle") {
			Motorcycle_Controller.isControllable = false;
			body.hurdleCollision ();

		}
	}
}
