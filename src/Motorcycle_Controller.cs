using UnityEngine;

public class Motorcycle_Controller : MonoBehaviour {
	public static bool crash = false;
	public static bool isControllable = true;
	public float speed = 10;

	// Use this for initialization
	void Start () {
		// Both flags are static and outlive scene reloads, so each new bike clears them.
		crash = false;
		isControllable = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (isControllable && !crash) {
			transform.Translate (Input.GetAxis ("Horizontal") * speed * Time.deltaTime, 0, 0);
		}
	}
}
