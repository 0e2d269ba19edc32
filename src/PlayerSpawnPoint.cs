/*
 * Marks the player spawn position, found by its tag, and draws it as a green sphere.
 */
using UnityEngine;
using Random = UnityEngine.Random;

public class PlayerSpawnPoint : AObject
{
	private const string TAG = "PlayerSpawnPoint";
	private const float RADIUS = 0.25f;
	
	public static PlayerSpawnPoint Find()
	{
		GameObject obj = GameObject.FindWithTag(TAG);
		// Returns null when no object carries the tag.
		return obj != null ? obj.GetComponent<PlayerSpawnPoint>() : null;
	}
    
	private void OnDrawGizmos()
	{
		Gizmos.color = Color.green;
		Gizmos.DrawSphere(position, RADIUS);
	}
}
