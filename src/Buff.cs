/*
 * Add clones this buff onto a unit and applies the clone, and Remove marks it removed and destroys
 * it. OnDisable calls Remove if that has not happened yet, so the effect is still undone.
 */
using UnityEngine;

public class Buff : MonoBehaviour
{
    public Unit target;

    protected bool removed;
    
    public virtual void Add(Unit unit)
    {
        var instance = Instantiate(this);
        instance.transform.parent = unit.transform;
        instance.transform.localPosition = Vector3.zero;
        instance.Apply(unit);
    }
    
    public virtual void Apply(Unit unit)
    {
		target = unit;
    }
    
    public virtual void Remove()
    {
        removed = true;
        Destroy(gameObject);
    }
    
    void OnDisable()
    {
        if (!removed) {
            Remove();
        }
    }
}
