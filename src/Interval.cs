using UnityEngine;

[System.Serializable]
public class Interval
{
	public float min;
	public float max;

	public Interval(float min, float max)
	{
		this.min = min;
		this.max = max;
	}

	public float Clamp(float value)
	{
		return Mathf.Clamp(value, min, max);
	}
}
