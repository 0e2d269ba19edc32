/*
 * Bot behaviour that looks for an enemy within visionDistance through the unit's fraction. It then
 * chases that enemy, aims and fires once in weapon range, and drops it when it dies or leaves
 * vision. It defers first to any forced behaviour and returns true while it is handling a live
 * target.
 */
using UnityEngine;

public class AttackBehaviour : BotBehaviour
{
	private const float DISTANCE_RATE = 0.9f;

	public float visionDistance = 10.0f;
	public float visionAngle = 60.0f;
	public float fallbackDistance = 15.0f;

	private float fireDistance;
	private MainBuilding targetBuilding;
	
	public Target target { get; private set; }
    
	private void Start()
	{
		// Fire range is copied from the weapon once at start, so later changes to the weapon's
		// range are not picked up.
		fireDistance = unit.weapon.range;
	}
    
	public override bool UpdateBehaviour(float deltaTime)
	{
		if (base.UpdateBehaviour(deltaTime))
			return true;
		
		if (target != null && target.alive) 
		{
			float distance = Vector3.Distance(unit.position, target.position);
			
			if (distance > visionDistance) {
				SetTarget(FindEnemy());
			} else {
				if (distance < fireDistance) {
					unit.Aim(target.position - unit.position);
					if (unit.aimBehaviour.aim)
						unit.Fire(target);
				} else {
					unit.ResetAim();
				}
				
				// The unit closes in until it is within 90 percent of fire range. With range 5 it
				// stops at 4.5, and between 4.5 and 5 it both fires and keeps moving.
				if (distance > fireDistance * DISTANCE_RATE) {
					unit.Move(target.position);
				} else {
					unit.Stop();
				}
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
    
    private bool CheckVisibility(Target enemy)
    {
        Vector3 difference = enemy.position - unit.position;
        Vector3 direction = difference.normalized;

        // Cone test on the ground plane: the enemy passes when it lies within visionAngle of
        // forward on either side. Then a raycast of visionDistance must hit the enemy's own object
        // first.
        if (Vector2.Dot(new Vector2(forward.x, forward.z), new Vector2(direction.x, direction.z)) >
            Mathf.Cos(visionAngle * Mathf.Deg2Rad))
        {
            RaycastHit hit;
            if (Physics.Raycast(position, difference, out hit, visionDistance)) {
                return hit.collider.gameObject == enemy.gameObject;
            }
        }
        
        return false;
    }

    void OnDrawGizmos()
    {
        Gizmos.color = Color.yellow;

        float x = visionDistance*Mathf.Cos(visionAngle*Mathf.Deg2Rad);
        float z = visionDistance*Mathf.Sin(visionAngle*Mathf.Deg2Rad);

        var left = position + forward * x - goTransform.right * z;
        var right = position + forward * x + goTransform.right * z;

        Gizmos.DrawLine(position, left);
        Gizmos.DrawLine(position, right);
        Gizmos.DrawLine(left, right);
    }
}
