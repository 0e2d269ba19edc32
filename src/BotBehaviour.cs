/*
 * Base bot behaviour: a set forceBehaviour runs first, and when it reports that it acted, the
 * subclass skips its own logic for that update.
 */
using UnityEngine;

public class BotBehaviour : AObject
{
	public Unit unit;
	public BotBehaviour forceBehaviour;
	public virtual bool UpdateBehaviour(float deltaTime)
	{
		if (forceBehaviour && forceBehaviour.UpdateBehaviour(deltaTime))
			return true;
		
		return false;
	}
}
