using UnityEngine;

public class Fraction : MonoBehaviour
{
	public int money;

	public void GetMoney(int amount)
	{
		money += amount;
	}

	/// <summary>
	/// The nearest alive target of another fraction within distance of the unit, else null.
	/// </summary>
	public Target GetEnemy(Unit unit, float distance)
	{
		Target enemy = null;
		foreach (Target target in FindObjectsOfType(typeof(Target))) {
			if (target.fraction != this && target.alive && Utils.IsDistanceLow(unit.position, target.position, distance)) {
				distance = Vector3.Distance(unit.position, target.position);
				enemy = target;
			}
		}
		return enemy;
	}
}
