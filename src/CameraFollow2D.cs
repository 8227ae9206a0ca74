using UnityEngine;

public class CameraFollow2D : MonoBehaviour
{
    public Transform target;
    Transform cam;
    // Use this for initialization
    void Start()
    {

        cam = transform;
    }// Start

    // Update is called once per frame
    void Update()
    {

        // Keeps the camera's own depth; only x and y follow the target, with no smoothing.
        cam.position = new Vector3(target.position.x, target.position.y, cam.position.z);
    } // Update
}
