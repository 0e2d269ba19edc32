/*
 * Turns instantly to face the given direction; aim stays always true.
 */
using UnityEngine;

public class SimpleAimBehaviour : AimBehaviour
{
	public override void Aim(Vector3 vector)
	{
		rotation = Quaternion.LookRotation(vector);
	}
}
