using System;

using UnityEngine;

public class TouchHandler : MonoBehaviour
{
	public event Action<Vector3> onSwiped;
	public event Action<float> onScale;

	/// <summary>
	/// One touch swipes by its delta; two touches scale by the change of their distance, spreading
	/// fingers positive: 100 apart from 80 gives 0.25.
	/// </summary>
	private void Update()
	{
		Touch[] touches = Input.touches;
		if (touches.Length == 1) {
			if (onSwiped != null)
				onSwiped(touches[0].deltaPosition);
		} else if (touches.Length == 2 && onScale != null) {
			Vector3 first = touches[0].position;
			Vector3 second = touches[1].position;
			float previous = Vector3.Distance(first - touches[0].deltaPosition, second - touches[1].deltaPosition);
			onScale(Vector3.Distance(first, second) / previous - 1.0f);
		}
	}
}
