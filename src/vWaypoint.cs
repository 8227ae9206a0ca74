using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// V waypoint.
/// </summary>
[System.Serializable]
public class vWaypoint : vPoint
{
	public List<vPoint> subPoints;
	public bool randomPatrolPoint;
	
	public SphereCollider sphereCollider;
	
	// One generator for all waypoints: new ones made in the same tick would share a seed.
	static System.Random rnd = new System.Random ();
	
	/// <summary>
	/// Gets the random sub point.
	/// </summary>
	/// <returns>The random sub point.</returns>
	public Vector3 GetRandomSubPoint()
	{
		// The upper bound is exclusive, so with 3 sub-points ndx is 0, 1 or 2.
		int ndx = rnd.Next (0, subPoints.Count);
		return GetSubPoint (ndx);
	}
	
	/// <summary>
	/// Gets the sub point.
	/// </summary>
	/// <returns>The sub point.</returns>
	/// <param name="index">Index.</param>
	public Vector3 GetSubPoint (int index)
	{
		// A null or empty list, or an index past the end, falls back to this waypoint's own
		// position.
		if (subPoints != null && subPoints.Count > 0 && index < subPoints.Count)
			return subPoints [index].position;
		
		return transform.position;
	}
}
