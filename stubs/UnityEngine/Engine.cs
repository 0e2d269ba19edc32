// Plain stand-in for the Unity engine's physics, time, log, device input and gizmos; the engine itself is not rebuilt here.
using System;

namespace UnityEngine
{
	// A sphere around its object's position.
	public class Collider : Component
	{
		public float radius = 0.5f;
		public bool isTrigger;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		// The nearest sphere that the ray enters within maxDistance; one that holds the origin is not met.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit();
			Vector3 d = direction.normalized;
			foreach (Collider c in Loop.Colliders())
			{
				Vector3 o = c.transform.position - origin;
				float along = o.x * d.x + o.y * d.y + o.z * d.z;
				float miss = o.magnitude * o.magnitude - along * along;
				float enter = along - (float)Math.Sqrt(c.radius * c.radius - miss);
				if (o.magnitude > c.radius && miss <= c.radius * c.radius && enter >= 0 && enter <= maxDistance) {
					maxDistance = enter;
					hit.collider = c;
				}
			}
			return hit.collider != null;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public struct Touch
	{
		public Vector2 position, deltaPosition;
	}

	// The device: the scene or a test sets what it reports.
	public static class Input
	{
		public static Vector3 acceleration;
		public static Touch[] touches = new Touch[0];
	}

	// The editor's renderer is not rebuilt: gizmos draw nothing.
	public static class Gizmos
	{
		public static Color color;
		public static void DrawLine(Vector3 from, Vector3 to) { }
		public static void DrawWireCube(Vector3 center, Vector3 size) { }
		public static void DrawSphere(Vector3 center, float radius) { }
		public static void DrawWireSphere(Vector3 center, float radius) { }
	}
}
