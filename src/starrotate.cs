using UnityEngine;

public class starrotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		this.gameObject.transform.Translate (2, 0, 0);
	}
}
