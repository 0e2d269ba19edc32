/*
 * Timed buff that scales a unit's movement maxSpeed by slowFactor and restores the saved speed on
 * removal. Adding it first removes every slow buff under the unit, so slows replace rather than
 * stack. Units without movement are skipped.
 */
using UnityEngine;
using System.Linq;

public class SlowBuff : TimedBuff {
	public float slowFactor = 0.5f;
	
	private Movement movement;
	private float speedReserve = 5f;
	
	public override void Add (Unit unit)
	{
		if(unit && unit.movement) {
			var slowEffects = unit.GetComponentsInChildren<SlowBuff> ();
			for(int i=0;i<slowEffects.Count ();i++) {
				slowEffects[i].Remove ();
			}
			base.Add (unit);
		}
	}

	public override void Apply (Unit unit)
	{
		if(unit && unit.movement) {
			base.Apply (unit);
			movement = unit.movement;
			speedReserve = movement.maxSpeed;
			movement.maxSpeed *= slowFactor;
		}
	}
	
	public override void Remove ()
	{
		if(movement)
			movement.maxSpeed = speedReserve;
		base.Remove ();
	}
}
