/*
 * Tilts this object around X and Z from device acceleration each frame and clamps the result. The
 * Z limit is divided by the main camera's aspect, so with maxAxisAngle 5 and aspect 1.78, Z stays
 * within about 2.8 degrees either way.
 */
using UnityEngine;

public class AccelHelper : AObject
{
	public AcceleratorInput accelInputManager; 
	public float maxAxisAngle = 5.0f;
	public float smooth = 0.4f;
	public float alpha = 0.4f;

	private float aspect;
	private Quaternion newRotation;

	private void Start()
	{
		aspect = Camera.main.aspect;
	}

	private void Update ()
	{
		Vector3 accelData = accelInputManager.GetAccelerationData();
		newRotation = new Quaternion();
		Vector3 euler = rotation.eulerAngles;
		// LerpAngle with smooth 0.4 gives 60 percent of the acceleration angle and 40 percent of
		// the current one.
		float newX = Mathf.LerpAngle(-accelData.x * maxAxisAngle, euler.x, smooth);
		float newZ = Mathf.LerpAngle(accelData.y * maxAxisAngle, euler.z, smooth);
		newX = Mathf.Clamp(newX, -maxAxisAngle, maxAxisAngle);
		newZ = Mathf.Clamp(newZ, -maxAxisAngle/aspect, maxAxisAngle/aspect);
		newRotation.eulerAngles = new Vector3(newX, 0, newZ);
		rotation = newRotation;
	}
	
}
