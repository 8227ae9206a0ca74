using UnityEngine;

public class vCollisionMessage : MonoBehaviour {

	public Transform	root;				// the character root
	public bool			sleeping;			// character is sleeping
	
	// Use this for initialization
	void Start () {
        // transform.root is the topmost ancestor, so every limb forwards its collisions to the
        // same receiver.
        root = this.transform.root;	// finds the object in the first level of the hierarchy	
	}

	// send a message on the first level of the hierarchy about the collision on the current limb		
	private void OnCollisionEnter(Collision other) {
        if (other != null)			// if there is a valid collision contact
        {
            if (root)				// if there is a valid root object in the first level of the hierarchy
            {
                // DontRequireReceiver means no error is raised when the root has no method of this
                // exact name.
                root.SendMessage("OnRagdollCollisionEnter",
                    new vRagdollCollision(gameObject, other),
                    SendMessageOptions.DontRequireReceiver);		// send a message to the RagdollControl.cs
            }
        }
	}
	
	private void Sleep()				// the character is sleeping?
	{
		sleeping = false;
	}
}

public class vRagdollCollision{
	
	private GameObject 	sender;			// senders game object
	private Collision 	collision;		// current collision
	private float		impactForce;	// impact force of the collision
	
	public vRagdollCollision(GameObject sender, Collision collision)
	{
		this.sender		= sender;
		this.collision	= collision;
		// This is the relative speed at contact, taken once here; a relative velocity of (3, 4, 0)
		// gives 5.
		impactForce		= collision.relativeVelocity.magnitude;
	}

	public GameObject Sender{
		get {
			return sender;
		}
	}

	public Collision Collision{
		get {
			return collision;
		}
	}

	public float ImpactForce{
		get {
			return impactForce;
		}
	}
}
