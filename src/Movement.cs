using UnityEngine;

public class Movement : AObject
{
	public float maxSpeed = 3.0f;

	private Vector3 destination;
	private bool moving;

	public void Move(Vector3 point)
	{
		destination = point;
		moving = true;
	}

	public void Stop()
	{
		moving = false;
	}

	private void FixedUpdate()
	{
		if (!moving)
			return;

		Vector3 way = destination - position;
		float step = maxSpeed * Time.deltaTime;
		// The last step lands on the point and ends the move.
		if (way.magnitude <= step) {
			position = destination;
			moving = false;
		} else {
			position += way.normalized * step;
		}
	}
}
