using UnityEngine;

public class Unit : Target
{
	public Weapon weapon;
	public AimBehaviour aimBehaviour;
	public Movement movement;

	public void Aim(Vector3 direction)
	{
		aimBehaviour.Aim(direction);
	}

	public void ResetAim()
	{
		aimBehaviour.Reset();
	}

	public void Fire(Target target)
	{
		weapon.Fire(target);
	}

	public void Move(Vector3 point)
	{
		movement.Move(point);
	}

	public void Stop()
	{
		movement.Stop();
	}
}
