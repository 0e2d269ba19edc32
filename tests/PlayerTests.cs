/*
 * Each test builds a small scene with the base-class helpers, sets taps, touches, acceleration or
 * positions, advances the loop, and checks money, active views, transforms or rotation. Run takes
 * whole 0.02 second steps, as many as seconds × 50 − 0.5 rounds up to: Run(1.1f) is 55 steps,
 * Run(0.06f) is 3 and Run(0.04f) is 2.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : SceneTest
{
	[Fact]
	public void TapsHarvestTheCrystalIntoThePlayersMoney()
	{
		var player = Make<Fraction>(Vector3.zero);
		player.gameObject.AddComponent<Scenario>().playerFraction = player;
		var crystal = Make<Crystal>(Vector3.zero);
		crystal.maxMoneyAmount = 30;
		crystal.states = new[] {
			new HarvestState { availableCap = 0, view = new GameObject("low") },
			new HarvestState { availableCap = 0.5f, view = new GameObject("high") }
		};
		crystal.rewardEffect = Prefab<UnitRewardEffect>();
		// A single loop step before the first tap.
		Run(0.02f);

		// Two taps with no time between them are expected to add 10 in total.
		crystal.gameObject.SendMessage("OnMouseUp");
		crystal.gameObject.SendMessage("OnMouseUp");
		Assert.Equal(10, player.money);
		Assert.True(crystal.states[0].view.activeSelf && !crystal.states[1].view.activeSelf);
		// Each of the three taps follows 55 steps.
		for (int tap = 0; tap < 3; tap++) {
			Run(1.1f);
			crystal.gameObject.SendMessage("OnMouseUp");
		}
		// Money is expected to end at maxMoneyAmount, with the view of availableCap 0.5 active and
		// the other one inactive.
		Assert.Equal(30, player.money);
		Assert.True(!crystal.states[0].view.activeSelf && crystal.states[1].view.activeSelf);
		// Exactly three reward effects are expected in the scene, each carrying 10.
		Object[] rewards = Object.FindObjectsOfType(typeof(UnitRewardEffect));
		Assert.Equal(3, rewards.Length);
		Assert.All(rewards, reward => Assert.Equal(10, ((UnitRewardEffect)reward).reward));
	}

	[Fact]
	public void SwipesMoveTheRigWithinItsAreaAndPinchesTheCameraWithinItsDistance()
	{
		var handler = Make<TouchHandler>(Vector3.zero);
		var move = handler.gameObject.AddComponent<CameraMove>();
		move.handler = handler;
		move.camTransform = Make<Camera>(new Vector3(0, 0, 3)).transform;
		move.camTransform.parent = handler.transform;

		// One touch is a swipe; after three steps the rig is expected at (4, 0, 2).
		Input.touches = new[] { new Touch { deltaPosition = new Vector2(20, 10) } };
		Run(0.06f);
		Assert.Equal(new Vector3(4, 0, 2).ToString(), handler.transform.position.ToString());
		// Two touches whose deltas move them apart, from 100 to 120 pixels.
		Input.touches = new[] {
			new Touch { position = new Vector2(100, 100), deltaPosition = new Vector2(-10, 0) },
			new Touch { position = new Vector2(200, 100), deltaPosition = new Vector2(10, 0) }
		};
		Loop.Step(0.02f);
		// One step is expected to move the camera from z 3 to 3.75, and two more to 5.
		Assert.Equal(3.75f, move.camTransform.localPosition.z, 3);
		Run(0.04f);
		Assert.Equal(5, move.camTransform.localPosition.z, 3);
		// Input.touches is shared by every test, so it is emptied before the next one runs.
		Input.touches = new Touch[0];
	}

	[Fact]
	public void CameraAreaKeepsTheCameraInsideBordersThatGrowWithHeight()
	{
		var area = Make<CameraArea>(new Vector3(10, 0, 0));
		area.camera = Make<Camera>(new Vector3(30, 20, -1));
		area.minHeight = 2;
		area.maxHeight = 6;
		area.lowBordersSize = new Vector2(4, 4);
		area.hightBordersSize = new Vector2(8, 8);

		Loop.Step(0.02f);
		// The expected values fit half the border size around the area: height 6 takes half of 8,
		// so x stops at 10 + 4 = 14.
		Assert.Equal(new Vector3(14, 6, -1).ToString(), area.camera.transform.position.ToString());
		area.camera.transform.position = new Vector3(0, 2, -30);
		Loop.Step(0.02f);
		// At height 2 half of 4 gives x 8 and z −2.
		Assert.Equal(new Vector3(8, 2, -2).ToString(), area.camera.transform.position.ToString());
		area.transform.position = new Vector3(10, 10, 0);
		area.camera.transform.position = new Vector3(30, 14, -1);
		Loop.Step(0.02f);
		// Height 14 is 4 above the raised area, midway, so the half-size is 3 and x is 13.
		Assert.Equal(new Vector3(13, 14, -1).ToString(), area.camera.transform.position.ToString());
	}

	[Fact]
	public void AccelerationTiltsTheBoardWithinItsLimits()
	{
		var camera = Make<Camera>(Vector3.zero);
		camera.gameObject.tag = "MainCamera";
		camera.aspect = 1.5f;
		var board = Make<AccelHelper>(Vector3.zero);
		board.accelInputManager = board.gameObject.AddComponent<IOSAccelerratorInput>();
		Vector3 rest = new Vector3(0.5f, 0.2f, -1);
		Input.acceleration = rest;
		// This step runs with the rest acceleration.
		Loop.Step(0.02f);

		Input.acceleration = rest + new Vector3(-0.5f, 0.1f, 0);
		Run(1);
		Assert.Equal(new Vector3(2.5f, 0, 1).ToString(), board.rotation.eulerAngles.ToString());
		Input.acceleration = rest + new Vector3(-3, -1, 0);
		Run(1);
		// The larger tilt is expected to stop at 5, with z scaled by the 1.5 aspect.
		Assert.Equal(new Vector3(5, 0, 360 - 5 / 1.5f).ToString(), board.rotation.eulerAngles.ToString());
	}

	[Fact]
	public void PlayerSpawnPointIsFoundByItsTagOnly()
	{
		var point = Make<PlayerSpawnPoint>(Vector3.zero);
		// Without the tag, Find returns null.
		Assert.Null(PlayerSpawnPoint.Find());
		point.gameObject.tag = "PlayerSpawnPoint";
		Assert.Same(point, PlayerSpawnPoint.Find());
	}
}
