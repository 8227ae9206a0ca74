using UnityEngine;

public class gearAnimation : MonoBehaviour {
	public float x;
	public float y;
	public float z;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		gameObject.transform.Rotate (x,y,z);
	}
}
