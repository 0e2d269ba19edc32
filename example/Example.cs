// Builds one scene in code from the game's scripts, wired as a scene file would wire them, and steps
// the stand-in's loop at 50 frames a second, feeding the device as a player would.
using System;
using UnityEngine;

static class Example
{
	static T Make<T>(string name, Vector3 position) where T : Component, new()
	{
		var obj = new GameObject(name);
		obj.transform.position = position;
		return obj.AddComponent<T>();
	}

	static void Main()
	{
		var player = Make<Fraction>("Player", Vector3.zero);
		var enemy = Make<Fraction>("Enemy", Vector3.zero);
		player.gameObject.AddComponent<Scenario>().playerFraction = player;

		// The enemy bot patrols between two waypoints and attacks what it finds.
		var bot = Make<Unit>("Bot", new Vector3(-2, 0, -16));
		bot.fraction = enemy;
		bot.gameObject.AddComponent<Collider>();
		bot.weapon = bot.gameObject.AddComponent<Weapon>();
		bot.weapon.range = 5;
		bot.movement = bot.gameObject.AddComponent<Movement>();
		bot.movement.maxSpeed = 2;
		var aim = bot.gameObject.AddComponent<SmoothAimBehaviour>();
		aim.target = bot.transform;
		bot.aimBehaviour = aim;
		var patrol = bot.gameObject.AddComponent<PatrolBehaviour>();
		patrol.unit = bot;
		patrol.forceBehaviour = bot.gameObject.AddComponent<AttackBehaviour>();
		patrol.forceBehaviour.unit = bot;
		bot.gameObject.AddComponent<Bot>().botBehaviour = patrol;
		var first = Make<Waypoint>("Waypoint A", new Vector3(-2, 0, -16));
		var second = Make<Waypoint>("Waypoint B", new Vector3(-2, 0, -4));
		first.nextWaypoint = second;
		second.nextWaypoint = first;
		first.gameObject.AddComponent<Collider>().isTrigger = true;
		second.gameObject.AddComponent<Collider>().isTrigger = true;

		// The player's turret sweeps its head until an enemy comes into its ring.
		var turret = Make<Unit>("Turret", new Vector3(6, 0, 0));
		turret.fraction = player;
		turret.weapon = turret.gameObject.AddComponent<Weapon>();
		turret.weapon.range = 5;
		turret.weapon.damage = 3;
		turret.aimBehaviour = turret.gameObject.AddComponent<SimpleAimBehaviour>();
		var idle = turret.gameObject.AddComponent<TurretIdleBehaviour>();
		idle.unit = turret;
		idle.head = Make<AObject>("Head", turret.position);
		idle.head.transform.parent = turret.transform;
		var fire = turret.gameObject.AddComponent<FireAttackBehaviour>();
		fire.unit = turret;
		fire.visionDistance = 5;
		idle.forceBehaviour = fire;
		turret.gameObject.AddComponent<Bot>().botBehaviour = idle;

		var crystal = Make<Crystal>("Crystal", new Vector3(0, 0, 5));
		crystal.maxMoneyAmount = 100;
		crystal.states = new[] {
			new HarvestState { availableCap = 0, view = new GameObject("Crystal full") },
			new HarvestState { availableCap = 0.5f, view = new GameObject("Crystal half") }
		};
		crystal.clickEffect = Make<Effect>("Click effect", Vector3.zero);
		crystal.rewardEffect = Make<UnitRewardEffect>("Reward effect", Vector3.zero);
		crystal.clickEffect.gameObject.SetActive(false);
		crystal.rewardEffect.gameObject.SetActive(false);

		var handler = Make<TouchHandler>("Camera rig", new Vector3(0, 10, 0));
		var move = handler.gameObject.AddComponent<CameraMove>();
		var camera = Make<Camera>("Camera", handler.transform.position + new Vector3(0, 0, 3));
		camera.gameObject.tag = "MainCamera";
		camera.aspect = 1.5f;
		camera.transform.parent = handler.transform;
		move.handler = handler;
		move.camTransform = camera.transform;
		var area = Make<CameraArea>("Camera area", Vector3.zero);
		area.camera = camera;
		area.minHeight = 5;
		area.maxHeight = 15;
		area.lowBordersSize = new Vector2(10, 10);
		area.hightBordersSize = new Vector2(20, 20);

		var board = Make<AccelHelper>("Board", new Vector3(0, 0, -5));
		board.accelInputManager = board.gameObject.AddComponent<IOSAccelerratorInput>();

		var none = new Touch[0];
		var swipe = new[] { new Touch { position = new Vector2(100, 100), deltaPosition = new Vector2(20, 10) } };
		var pinch = new[] {
			new Touch { position = new Vector2(100, 100), deltaPosition = new Vector2(-10, 0) },
			new Touch { position = new Vector2(200, 100), deltaPosition = new Vector2(10, 0) }
		};
		for (int frame = 1; frame <= 20 * 50; frame++) {
			float time = frame / 50.0f;
			Input.acceleration = new Vector3(0.5f * Mathf.Sin(time), 0.3f * Mathf.Cos(time), -1);
			// A swipe, then a pinch, on one frame of each second; a tap on the crystal on another.
			Input.touches = frame % 50 != 0 ? none : time <= 4 ? swipe : time <= 7 ? pinch : none;
			if (frame % 50 == 25)
				crystal.gameObject.SendMessage("OnMouseUp");
			Loop.Step(1.0f / 50);
			if (frame % 50 == 0)
				Console.WriteLine($"{time,2}s bot {(bot ? bot.position + " health " + bot.health : "destroyed")}"
					+ $" | turret health {turret.health} overheated {turret.weapon.overheat} | money {player.money}"
					+ $" | rig {handler.transform.position} camera {camera.transform.position} | board {board.rotation.eulerAngles}");
		}
	}
}
