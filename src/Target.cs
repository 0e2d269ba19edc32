using UnityEngine;

public class Target : AObject
{
	public Fraction fraction;
	public float health = 100.0f;

	public bool alive { get { return health > 0.0f; } }

	/// <summary>
	/// A negative damage heals; a target whose health falls to 0 is destroyed.
	/// </summary>
	public void Hit(float damage, Vector3 direction)
	{
		health -= damage;
		if (!alive)
			Destroy(gameObject);
	}
}
