using UnityEngine;

public class Weapon : AObject
{
	public float range = 10.0f;
	public float damage = 1.0f;
	/// <summary>
	/// Heat runs from 0 to 1: at 1 the weapon is overheated until it has cooled back to 0.
	/// </summary>
	public float heatPerShot = 0.1f;
	public float coolingSpeed = 0.5f;

	private float heat;

	public bool overheat { get; private set; }

	public void Fire(Target target)
	{
		if (overheat)
			return;

		target.Hit(damage, target.position - position);
		heat += heatPerShot;
		overheat = heat >= 1.0f;
	}

	private void FixedUpdate()
	{
		if (heat > 0.0f)
			heat -= coolingSpeed * Time.deltaTime;
		else
			overheat = false;
	}
}
