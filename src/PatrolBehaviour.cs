/*
 * Bot behaviour that walks between randomly chosen waypoints. It picks one, moves there, waits
 * waitingTime once within 0.5 units, then picks again. While a forced behaviour acts the state
 * resets, so patrolling resumes with a fresh waypoint.
 */
using UnityEngine;
using System;

public class PatrolBehaviour : BotBehaviour
{
	[Serializable] public enum State
	{
		None,
		Follow,
		Waiting
	}
    
	public State state;
	public float waitingTime = 5.0f;

	private const float MIN_DISTANCE = 0.5f;

	private Vector3 destinationPoint;
	private float timer;
    
	private void OnEnable()
	{
		state = State.None;
	}
    
	public override bool UpdateBehaviour(float deltaTime)
	{
		if (base.UpdateBehaviour(deltaTime))
			state = State.None;
		else {
			switch (state) {
			case State.None:
				Waypoint[] waypoints = Waypoint.FindAll();
				// With no waypoints it stays in None and searches again on every update.
				if (waypoints.Length > 0) {
					// The integer Range excludes its upper bound, so every index is valid.
					Waypoint waypoint = waypoints[UnityEngine.Random.Range(0, waypoints.Length)];
					Follow(waypoint.position);
				}
				break;
			case State.Follow:
				if (Utils.IsDistanceLow(unit.position, destinationPoint, MIN_DISTANCE))
					Waiting();
				break;
			case State.Waiting:
				if ((timer -= deltaTime) <= 0.0f)
					state = State.None;
				break;
			}
			return true;
		}
        
		return true;
	}
    
	private void Follow(Vector3 point)
	{
		destinationPoint = point;
		unit.Move(destinationPoint);
		state = State.Follow;
	}
    
	private void Waiting()
	{
		timer = waitingTime;
		state = State.Waiting;
	}
}
