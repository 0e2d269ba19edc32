using UnityEngine;
using Xunit;

// The stand-in's scene is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds the least scene it needs on an empty one, wired as a scene would wire it.
public abstract class SceneTest
{
	protected SceneTest()
	{
		Loop.Clear();
	}

	protected static T Make<T>(Vector3 position) where T : Component, new()
	{
		var obj = new GameObject(typeof(T).Name);
		obj.transform.position = position;
		return obj.AddComponent<T>();
	}

	// Inactive, as a prefab that the scene refers to.
	protected static T Prefab<T>() where T : Component, new()
	{
		T prefab = Make<T>(Vector3.zero);
		prefab.gameObject.SetActive(false);
		return prefab;
	}

	protected static Unit MakeUnit<TAim>(Fraction fraction, Vector3 position) where TAim : AimBehaviour, new()
	{
		var unit = Make<Unit>(position);
		unit.fraction = fraction;
		unit.weapon = unit.gameObject.AddComponent<Weapon>();
		unit.movement = unit.gameObject.AddComponent<Movement>();
		unit.aimBehaviour = unit.gameObject.AddComponent<TAim>();
		if (unit.aimBehaviour is SmoothAimBehaviour smooth)
			smooth.target = unit.transform;
		return unit;
	}

	protected static T AddBot<T>(Unit unit) where T : BotBehaviour, new()
	{
		var behaviour = unit.gameObject.AddComponent<T>();
		behaviour.unit = unit;
		unit.gameObject.AddComponent<Bot>().botBehaviour = behaviour;
		return behaviour;
	}

	protected static void Run(float seconds)
	{
		for (int i = 0; i < Mathf.Clamp(seconds, 0, 100) * 50 - 0.5f; i++)
			Loop.Step(0.02f);
	}
}
