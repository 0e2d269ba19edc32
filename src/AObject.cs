using UnityEngine;

public class AObject : MonoBehaviour
{
	public Transform goTransform { get { return transform; } }

	public Vector3 position
	{
		get { return goTransform.position; }
		set { goTransform.position = value; }
	}

	public Quaternion rotation
	{
		get { return goTransform.rotation; }
		set { goTransform.rotation = value; }
	}

	public Quaternion localRotation
	{
		get { return goTransform.localRotation; }
		set { goTransform.localRotation = value; }
	}

	public Vector3 forward { get { return goTransform.forward; } }
}
