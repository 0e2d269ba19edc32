/*
 * Buff that calls UpdateBuff each frame and removes itself after time seconds, so with the default
 * 5 it lasts 5 seconds from Apply.
 */
using UnityEngine;

public class TimedBuff : Buff
{
    public float time = 5f;

    private float timeLeft = 0f;

    public override void Apply (Unit unit)
    {
        base.Apply (unit);
        timeLeft = time;
    }
    
    void Update() {
        timeLeft-=Time.deltaTime;

        if(timeLeft<=0f)
            Remove();
        else
            UpdateBuff(Time.deltaTime);
    }
    
    public virtual void UpdateBuff(float deltaTime) {
    }
}
