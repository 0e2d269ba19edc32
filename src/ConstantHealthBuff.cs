/*
 * Raises the target's health by a fixed amount while attached and takes the same amount back on
 * removal.
 */
using UnityEngine;

public class ConstantHealthBuff : Buff
{
    public float bonusHealth = 100f;

    public override void Apply (Unit unit)
    {
        base.Apply (unit);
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
