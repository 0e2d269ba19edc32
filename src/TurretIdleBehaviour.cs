/*
 * Idle turret behaviour that swings the head toward a random angle and pauses while the weapon is
 * overheated. It picks a new angle every time seconds or whenever a forced behaviour acts. It
 * always returns true.
 */
using UnityEngine;

public class TurretIdleBehaviour : BotBehaviour
{
	public float angularSpeed = 19.0f;
	public float time = 5.0f;
	public AObject head;

	private Quaternion initial = Quaternion.identity;
	private Quaternion target = Quaternion.identity;
	private float resetTimer;
	private float rotateTimer;
	private float rotationTime;
	
	private void OnEnable()
	{
		SetRandomTarget();
	}
    
	public override bool UpdateBehaviour(float deltaTime)
	{
		if (resetTimer <= time)
			resetTimer += deltaTime;
		else
			SetRandomTarget();

		if (!base.UpdateBehaviour(deltaTime)) {
			if (!unit.weapon.overheat)
			{
				// rotateTimer counts down from rotationTime, so the blend runs from the start
				// rotation to the target. A 95 degree turn at 19 degrees per second takes 5
				// seconds.
				head.localRotation = Quaternion.Lerp(target, initial, rotateTimer / rotationTime);
				if (rotateTimer > 0.0f)
					rotateTimer -= deltaTime;
			}
		} else {
			SetRandomTarget();
		}
		
		return true;
	}
    
	private void SetRandomTarget()
	{
		float angle = UnityEngine.Random.Range(1.0f, 360.0f);
		initial = head.localRotation;
		target = Quaternion.Euler(transform.up * angle);
		rotationTime = rotateTimer = Quaternion.Angle(initial, target) / angularSpeed;
		resetTimer = 0.0f;
	}
}
