using UnityEngine;
using Xunit;

public class BuffTests : SceneTest
{
	[Fact]
	public void HealthBuffsAddHealthAndTakeItBackWhenRemoved()
	{
		Unit unit = MakeUnit<SimpleAimBehaviour>(Make<Fraction>(Vector3.zero), Vector3.zero);
		Prefab<ConstantHealthBuff>().Add(unit);
		var percent = Prefab<PercentHealthBuff>();
		percent.percent = 0.2f;
		percent.Add(unit);
		Run(0.1f);
		Assert.Equal(240, unit.health, 3);

		Buff[] buffs = unit.GetComponentsInChildren<Buff>();
		buffs[0].Remove();
		Object.Destroy(buffs[1].gameObject);
		Run(0.02f);
		Assert.Equal(100, unit.health, 3);
	}

	[Fact]
	public void HealthPerTimeBuffChangesHealthAtItsSpeedUntilItsTimeEnds()
	{
		Unit unit = MakeUnit<SimpleAimBehaviour>(Make<Fraction>(Vector3.zero), Vector3.zero);
		var buff = Prefab<HealthPerTimeBuff>();
		buff.helathChangeSpeed = 10;
		buff.time = 1;
		buff.Add(unit);

		Run(0.5f);
		Assert.InRange(unit.health, 104.7f, 105.1f);
		Run(1);
		Assert.InRange(unit.health, 109.7f, 110.1f);
		Assert.Empty(unit.GetComponentsInChildren<HealthPerTimeBuff>());
	}

	[Fact]
	public void ASecondSlowReplacesTheFirstAndSpeedComesBackWhenItEnds()
	{
		Unit unit = MakeUnit<SimpleAimBehaviour>(Make<Fraction>(Vector3.zero), Vector3.zero);
		unit.movement.maxSpeed = 4;
		var slow = Prefab<SlowBuff>();
		slow.time = 1;
		slow.Add(unit);
		Run(0.5f);
		Assert.Equal(2, unit.movement.maxSpeed);

		slow.Add(unit);
		Run(0.7f);
		Assert.Equal(2, unit.movement.maxSpeed);
		Assert.Single(unit.GetComponentsInChildren<SlowBuff>());
		Run(0.4f);
		Assert.Equal(4, unit.movement.maxSpeed);
	}
}
