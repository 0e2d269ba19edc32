using UnityEngine;

public class Effect : MonoBehaviour
{
	/// <summary>
	/// A clone of this effect, placed at position and rotation.
	/// </summary>
	public Effect Instantiate(Vector3 position, Quaternion rotation)
	{
		Effect effect = Instantiate(this);
		effect.transform.position = position;
		effect.transform.rotation = rotation;
		return effect;
	}
}
