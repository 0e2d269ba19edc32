using UnityEngine;

public class Scenario : MonoBehaviour
{
	public static Scenario instance;

	public Fraction playerFraction;

	private void Awake()
	{
		instance = this;
	}
}
