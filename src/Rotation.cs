using UnityEngine;

public class Rotation : MonoBehaviour {
	public float x;
	public float y;
	public float z;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(x,y,z);
	}
}
