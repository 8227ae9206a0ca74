using UnityEngine;

public class starrotate1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		this.gameObject.transform.Rotate (0, 0,-6);

	}
}
