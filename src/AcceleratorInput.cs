/*
 * Base for acceleration sources: it records the device's resting acceleration at start as a
 * baseline, and by default reports zero acceleration.
 */
using UnityEngine;

public abstract class AcceleratorInput : MonoBehaviour
{
	public Vector3 defaultAcceleration;
	public float alpha = 0.4f;
	public Vector3 accelData = Vector3.zero;
	
	private void Start ()
	{
		this.defaultAcceleration = Input.acceleration;
	}
	
	public virtual Vector3 GetAccelerationData() { return Vector3.zero; }
}
