/*
 * Moves this object sideways at 2 units per second in its own space, left if backFlying, else
 * right if frontFlying, then destroys it.
 */
using UnityEngine;

public class DragonFlying : MonoBehaviour {
	public bool backFlying;
	public bool frontFlying;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (backFlying == true) {
			gameObject.transform.Translate (Vector3.left * 2 * Time.deltaTime);
			// Scheduled every frame, but the first call destroys the object about 30 seconds after
			// flying began.
			Invoke("destroyDragon",30);

		} 
		else if (frontFlying == true) {
			gameObject.transform.Translate (Vector3.right * 2 * Time.deltaTime);
		Invoke("destroyDragon",30);
		}
		
	}
	void destroyDragon(){
		Destroy(gameObject);
	}
}
