/*
 * Runs its bot behaviour chain once per physics step and ignores whether it acted.
 */
using UnityEngine;

public class Bot : MonoBehaviour
{
	public BotBehaviour botBehaviour;
    
	private void FixedUpdate()
	{
		botBehaviour.UpdateBehaviour(Time.deltaTime);
	}
}
