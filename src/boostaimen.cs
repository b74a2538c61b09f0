/*
 * Destroys its own game object when a collider carrying a pyidou component enters its trigger, and
 * first writes fixed values into Gadget's static fields.
 */
using System;
using UnityEngine;

[Serializable]
public class boostaimen : MonoBehaviour
{
    public boostaimen()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider collider)
    {
        pyidou pyidou = (pyidou)(collider.GetComponent(typeof(pyidou)));
        if (pyidou == null) {
            return;
        }
        if (daburi == 0) {
            daburi = 1;
            Gadget.EnemyCount = 1;
            Gadget.tekinoe[1] = 500;
            Gadget.tekinoe[2] = 0;
            Gadget.tekinoe[3] = 0;
            Gadget.tekinoe[4] = 0;
            Gadget.bamen = 6;
            Gadget.bamen2 = 1;
        }
        // Also reached right after the branch above sets daburi to 1, so a single entry both
        // writes the Gadget values and destroys the object.
        if (daburi == 1) {
            daburi = 0;
            Destroy(gameObject);
        }
    }
    public int daburi;
}
