using UnityEngine;
using Random = UnityEngine.Random;

public class Waypoint : AObject
{
	private const float RADIUS = 0.25f;

	public Waypoint nextWaypoint;

	private static Waypoint[] waypoints;
	
	public static Waypoint[] FindAll()
	{
		// Cached on the first call, and found anew once a cached one is destroyed, as by a scene load;
		// waypoints created later are not included until then.
		if (waypoints == null || System.Array.Exists(waypoints, w => !w))
			waypoints = (Waypoint[])GameObject.FindObjectsOfType(typeof(Waypoint));
		return waypoints;
	}
    
	private void OnDrawGizmos()
	{
		Gizmos.color = Color.yellow;
		Gizmos.DrawSphere(position, RADIUS);
	}
    
	private void OnTriggerEnter(Collider other)
	{
		var unit = other.GetComponent<Unit>();
		// A unit entering is sent to the next waypoint; a waypoint without one does nothing.
		if (unit && nextWaypoint) {
			var nextPoint = nextWaypoint.position;
			unit.Aim(nextPoint - unit.position);
			unit.Move(nextPoint);
		}
	}
}
