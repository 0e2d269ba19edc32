/*
 * Raises health by a share of the target's health at apply time and removes that same amount
 * later. Percent 0.2 at 500 health adds, and later subtracts, 100.
 */
using UnityEngine;

public class PercentHealthBuff : Buff {
    public float percent = 0f;

    private float bonusHealth = 100f;

    public override void Apply (Unit unit)
    {
        base.Apply (unit);
        bonusHealth = percent*target.health;
        target.health += bonusHealth;
    }
    
    public override void Remove ()
    {
        target.health -= bonusHealth;
        base.Remove ();
    }
    
    void OnDisable()
    {
        if (!removed)
            Remove();
    }
}
