using UnityEngine;
using Xunit;

public class BotTests : SceneTest
{
	[Fact]
	public void AttackClosesInFiresOnceAimedAndDropsATargetOutOfVision()
	{
		Unit bot = MakeUnit<SmoothAimBehaviour>(Make<Fraction>(Vector3.zero), Vector3.zero);
		Unit enemy = MakeUnit<SimpleAimBehaviour>(Make<Fraction>(Vector3.zero), new Vector3(8, 0, 0));
		bot.weapon.range = 4;
		AttackBehaviour attack = AddBot<AttackBehaviour>(bot);

		for (int i = 0; i < 200 && enemy.health == 100; i++)
			Loop.Step(0.02f);
		Assert.True(enemy.health < 100);
		Assert.True(Quaternion.Angle(bot.rotation, Quaternion.LookRotation(enemy.position - bot.position)) < 5);
		Run(1);
		Assert.InRange(Vector3.Distance(bot.position, enemy.position), 3.5f, 3.6f);

		enemy.position = new Vector3(20, 0, 0);
		Run(0.04f);
		Assert.Null(attack.target);
	}

	[Fact]
	public void TurretFiresInItsRingAndHoldsFireWhileOverheated()
	{
		Unit turret = MakeUnit<SimpleAimBehaviour>(Make<Fraction>(Vector3.zero), Vector3.zero);
		Unit enemy = MakeUnit<SimpleAimBehaviour>(Make<Fraction>(Vector3.zero), new Vector3(0.5f, 0, 0));
		AddBot<FireAttackBehaviour>(turret).minVisionDistance = 1;

		Run(0.2f);
		Assert.Equal(100, enemy.health);
		enemy.position = new Vector3(2, 0, 0);
		Run(0.5f);
		Assert.True(turret.weapon.overheat);
		float health = enemy.health;
		Assert.True(health < 100);
		enemy.position = new Vector3(0, 0, 2);
		Run(1);
		Assert.Equal(health, enemy.health);
		Assert.Equal(Quaternion.LookRotation(new Vector3(1, 0, 0)), turret.rotation);
		Run(1.5f);
		Assert.True(enemy.health < health);
		enemy.health = 1;
		Run(2.5f);
		Assert.False(enemy);
	}

	[Fact]
	public void PatrolWaitsAtAWaypointThenGoesOnAndStandsDownForItsForceBehaviour()
	{
		Unit bot = MakeUnit<SimpleAimBehaviour>(Make<Fraction>(Vector3.zero), Vector3.zero);
		PatrolBehaviour patrol = AddBot<PatrolBehaviour>(bot);
		patrol.waitingTime = 1;
		patrol.forceBehaviour = bot.gameObject.AddComponent<AttackBehaviour>();
		patrol.forceBehaviour.unit = bot;
		var waypoint = Make<Waypoint>(new Vector3(3, 0, 0));

		Run(1.2f);
		Assert.Equal(PatrolBehaviour.State.Waiting, patrol.state);
		waypoint.position = new Vector3(3, 0, 3);
		Run(0.5f);
		Assert.Equal(0, bot.position.z, 3);
		Run(1);
		Assert.True(bot.position.z > 1);
		Object.Destroy(waypoint.gameObject);
		Make<Waypoint>(new Vector3(-3, 0, 3));
		Run(2.5f);
		Assert.True(bot.position.x < 0);

		MakeUnit<SimpleAimBehaviour>(Make<Fraction>(Vector3.zero), new Vector3(3, 0, 8));
		Run(0.1f);
		Assert.Equal(PatrolBehaviour.State.None, patrol.state);
	}

	[Fact]
	public void TurretIdleTurnsItsHeadAndHoldsItWhileOverheated()
	{
		Random.InitState(1);
		Unit turret = MakeUnit<SimpleAimBehaviour>(Make<Fraction>(Vector3.zero), Vector3.zero);
		TurretIdleBehaviour idle = AddBot<TurretIdleBehaviour>(turret);
		idle.angularSpeed = 2;
		idle.head = Make<AObject>(Vector3.zero);
		idle.head.transform.parent = turret.transform;

		Run(0.2f);
		Quaternion turned = idle.head.localRotation;
		Assert.NotEqual(Quaternion.identity, turned);
		while (!turret.weapon.overheat)
			turret.Fire(turret);
		Run(0.5f);
		Assert.Equal(turned, idle.head.localRotation);
		Run(2.5f);
		Assert.NotEqual(turned, idle.head.localRotation);
	}

	[Fact]
	public void WaypointTurnsAnEnteringUnitTowardTheNextAndSendsItThere()
	{
		var waypoint = Make<Waypoint>(new Vector3(10, 0, 0));
		waypoint.gameObject.AddComponent<Collider>().isTrigger = true;
		waypoint.nextWaypoint = Make<Waypoint>(new Vector3(10, 0, 6));
		Unit unit = MakeUnit<SimpleAimBehaviour>(Make<Fraction>(Vector3.zero), new Vector3(10.5f, 0, 0));
		unit.gameObject.AddComponent<Collider>();

		Loop.Step(0.02f);
		Vector3 way = (waypoint.nextWaypoint.position - new Vector3(10.5f, 0, 0)).normalized;
		Assert.True(Vector3.Distance(unit.forward, way) < 0.01f);
		Run(3);
		Assert.True(Vector3.Distance(unit.position, waypoint.nextWaypoint.position) < 0.01f);
	}

	[Fact]
	public void SmoothAimTurnsAtItsSpeedAndResetStopsItWhileSimpleAimSnaps()
	{
		var smooth = Make<SmoothAimBehaviour>(Vector3.zero);
		smooth.target = smooth.transform;
		smooth.rotateSpeed = 90;
		Loop.Step(0.02f);

		smooth.Aim(new Vector3(1, 0, 0));
		Run(0.5f);
		Assert.InRange(Quaternion.Angle(Quaternion.identity, smooth.rotation), 44, 46);
		Assert.False(smooth.aim);
		Run(0.6f);
		Assert.True(smooth.aim);
		smooth.Aim(new Vector3(0, 0, -1));
		Run(0.2f);
		smooth.Reset();
		Quaternion stopped = smooth.rotation;
		Run(0.5f);
		Assert.Equal(stopped, smooth.rotation);

		var simple = Make<SimpleAimBehaviour>(Vector3.zero);
		simple.Aim(new Vector3(0, 0, -1));
		Assert.Equal(Quaternion.LookRotation(new Vector3(0, 0, -1)), simple.rotation);
	}
}
