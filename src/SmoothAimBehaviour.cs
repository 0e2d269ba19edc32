/*
 * Turns the target transform over time toward the last aimed direction, flattened to the
 * horizontal, at rotateSpeed degrees per second. It reports aimed once it is within aimAngle of
 * that direction. An identity currentRotation means no aim, so Reset and enabling stop the
 * turning.
 */
using UnityEngine;

public class SmoothAimBehaviour : AimBehaviour
{
	public Transform target;
	public float rotateSpeed = 360.0f;
	public float aimAngle = 5.0f;
	
	private Quaternion previousRotation = Quaternion.identity;
	private Quaternion currentRotation = Quaternion.identity;
	
	private float rotateTime;
	private float rotateTimer;
	
	public override bool aim { get { return Quaternion.Angle(currentRotation, target.rotation) < aimAngle; } }
    
	private void OnEnable()
	{
		currentRotation = Quaternion.identity;
	}
	
	private void FixedUpdate()
	{
		float deltaTime = Time.deltaTime;
		if (deltaTime == 0.0f)
			return;
		
		if (currentRotation != Quaternion.identity) {
			rotateTimer += deltaTime;
			target.rotation = Quaternion.Lerp(previousRotation, currentRotation, rotateTimer / rotateTime);
		}
	}
	
	public override void Aim(Vector3 vector)
	{
		vector.y = 0.0f;
		currentRotation = Quaternion.LookRotation(vector);
		previousRotation = rotation;
		rotateTimer = 0.0f;
		// Example: a 90 degree turn at 360 degrees per second takes 0.25 seconds.
		rotateTime = Quaternion.Angle(currentRotation, previousRotation) / rotateSpeed;
	}
	
	public override void Reset()
	{
		currentRotation = Quaternion.identity;
	}
}
