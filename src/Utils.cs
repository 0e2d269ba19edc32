using UnityEngine;

public static class Utils
{
	public static bool IsDistanceLow(Vector3 a, Vector3 b, float distance)
	{
		return Vector3.Distance(a, b) < distance;
	}
}
