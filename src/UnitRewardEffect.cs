using UnityEngine;

public class UnitRewardEffect : Effect
{
	public int reward;
}
