/*
 * Timed buff that each frame calls Hit on the target with the negated change speed times
 * deltaTime.
 */
using UnityEngine;

public class HealthPerTimeBuff : TimedBuff {
	public float helathChangeSpeed = -1f;

	public override void Apply (Unit unit)
	{
		base.Apply (unit);
	}
	
	public override void Remove ()
	{
		base.Remove ();
	}
	
	public override void UpdateBuff (float deltaTime)
	{
		target.Hit (-helathChangeSpeed * deltaTime, Vector3.zero);
		base.UpdateBuff (deltaTime);
	}
}
