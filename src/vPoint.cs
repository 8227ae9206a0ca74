using UnityEngine;

/// <summary>
/// A point in the scene: the base of vWaypoint and of its sub-points.
/// </summary>
public class vPoint : MonoBehaviour
{
	public Vector3 position
	{
		get { return transform.position; }
	}
}
