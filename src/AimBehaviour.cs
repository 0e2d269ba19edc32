/*
 * Aim component that does nothing and always reports itself aimed, so firing is never delayed.
 */
using UnityEngine;

public class AimBehaviour : AObject
{
	public virtual bool aim { get { return true; } }
 
	public virtual void Aim(Vector3 vector)
	{ }

	public virtual void Reset() { }
}
