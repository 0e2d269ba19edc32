/*
 * Clickable resource that can be harvested when it is not yet exhausted and its cooldown has run
 * out. Each harvest pays the player fraction harvestCount money, spawns effects and shows the view
 * matching its collected share. With the defaults 1000 and 10, it yields 100 harvests.
 */
using UnityEngine;

[System.Serializable]
public class HarvestState {
    public float availableCap;
    public GameObject view;
}

public class Crystal : AObject
{
	public UnitRewardEffect rewardEffect;
	public Effect clickEffect;
    public HarvestState[] states;

    public int maxMoneyAmount = 1000;
    public int harvestCount = 10;
    public float cooldown = 1f;

    private float timer = 0;
    private int harvested = 0;

    public bool ready { get { return timer <= 0; } }
    
    public float progressCollected { get { return (float)harvested/maxMoneyAmount; } }
    
	void OnMouseUp()
	{
        Harvest();
	}
    
    public void Harvest()
    {
        if (progressCollected < 1f && ready) {
			if(clickEffect) {
            	clickEffect.Instantiate(position, rotation);
			}

            timer = cooldown;
            
            harvested += harvestCount;

            UpdateState();

            Scenario.instance.playerFraction.GetMoney(harvestCount);
			
			UnitRewardEffect reward = rewardEffect.Instantiate(transform.position, Quaternion.identity) as UnitRewardEffect;
			reward.reward = harvestCount;
        }
	}

    void FixedUpdate() {
        if(timer>0)
            timer-=Time.deltaTime;
    }

    void UpdateState() {
        int activeState = 0;
        // States are expected in ascending availableCap order. The loop keeps the last one reached
        // and stops at the first cap above progress, so caps 0, 0.5 and 1 at progress 0.6 select
        // index 1; if none match, index 0 is shown.
        for (int i=0; i<states.Length; i++)
        {
            Debug.Log(states[i].availableCap+":"+progressCollected);
            if(states[i].availableCap<=progressCollected)
                activeState = i;
            else
                break;
        }

        for (int i=0; i<states.Length; i++) {
            states[i].view.SetActive(activeState==i);
        }
    }
}
