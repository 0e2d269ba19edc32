/*
 * Reports acceleration relative to the start baseline, low-pass filtered in accelData.
 */
using UnityEngine;

public class IOSAccelerratorInput : AcceleratorInput
{
	public override Vector3 GetAccelerationData() {
		Vector3 acceleration = Input.acceleration - defaultAcceleration;
		this.accelData = FilterAccelData(acceleration);
		return new Vector3(accelData.x, accelData.y * 2f, 0.0f);
	}
	
	private Vector3 FilterAccelData(Vector3 input) {
		// Exponential smoothing: with alpha 0.4, a step from 0 to 1 reads 0.4 and then 0.64.
		return new Vector3(accelData.x * (1.0f - alpha) + input.x * alpha, accelData.y * (1.0f - alpha) + input.y * alpha, accelData.z * (1.0f - alpha) + input.z * alpha);
	}
}
