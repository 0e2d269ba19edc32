/*
 * Bot behaviour that keeps a live target only while it stays between minVisionDistance and
 * visionDistance. It fires at that target whenever the weapon is not overheated and searches again
 * otherwise. It defers to any forced behaviour first.
 */
using UnityEngine;

public class FireAttackBehaviour : BotBehaviour
{
	public float visionDistance = 2.5f;
	public float minVisionDistance;
	
	private float fireDistance;
	private MainBuilding targetBuilding;
	
	public Target target { get; private set; }
    
	private void Start()
	{
		fireDistance = unit.weapon.range;
	}
	
	public override bool UpdateBehaviour(float deltaTime)
	{
		if (base.UpdateBehaviour(deltaTime))
			return true;
		
		if ((target != null) && target.alive){
			float distance = Vector3.Distance (unit.position, target.position);
			if (distance <= visionDistance && distance >= minVisionDistance){
				if (!unit.weapon.overheat)
				{
					unit.Aim(target.position - unit.position);
					unit.Fire(target);
				}
			}else{
				// The search uses only visionDistance, so an enemy found inside minVisionDistance
				// is dropped again on the next update. True is still returned this time.
				SetTarget(FindEnemy());
			}
			
			return true;
		} else {
			SetTarget(FindEnemy());
		}
		
		return false;
	}
	
	private Target FindEnemy()
	{
		return unit.fraction.GetEnemy(unit, visionDistance);
	}
	
	private void SetTarget(Target value)
	{
		if (value == null)
			unit.ResetAim();
		
		target = value;
	}
	
	void OnDrawGizmosSelected()
	{
		Gizmos.color=Color.yellow;
		Gizmos.DrawWireSphere(transform.position,visionDistance);
		Gizmos.color=Color.red;
		Gizmos.DrawWireSphere(transform.position,minVisionDistance);
		
	}
}
