/*
 * Mirrors whether a collider with a pyidou component is inside this trigger into akeru, a shared
 * Gadget.doaakeru slot and the material. Objects named box002 or box054 skip all of it. The
 * trigger callbacks set akeru to 1 on entry and to 0 on exit. Update copies akeru into the slot,
 * reads the slot back into storedState, and shows mate_no01 for 0 or mate_no02 for 1.
 */
using UnityEngine;

public class DoorBox : MonoBehaviour
{
    public Material mate_no01;
    public Material mate_no02;
    public int akeru;
    public int slotIndex;
    public int storedState;
    public int isDoorBox;

    public void Start()
    {
        akeru = 0;
        if ((gameObject.name == "box002") || (gameObject.name == "box054"))
        {
            isDoorBox = 1;
        }
        else
        {
            isDoorBox = 0;
        }
        if (isDoorBox == 0)
        {
            // The cast truncates toward zero, so z = 5.7 gives slot 5, and any z of -1 or less
            // leaves the object with no slot.
            slotIndex = (int)transform.position.z;
            Vector3 position = transform.position;
            // The placed z only encodes the slot; every such object then sits at z = 2.
            position.z = 2;
            transform.position = position;
            if (slotIndex > -1) Gadget.doaakeru[slotIndex] = 0;
        }
    }

    public void Update()
    {
        if (isDoorBox == 0)
        {
            if (slotIndex > 198)
            {
                slotIndex = 198;
            }
            if (slotIndex > -1)
            {
                if (akeru == 1)
                {
                    Gadget.doaakeru[slotIndex] = 1;
                }
                if (akeru == 0)
                {
                    Gadget.doaakeru[slotIndex] = 0;
                }
            }
            if (slotIndex > -1) storedState = Gadget.doaakeru[slotIndex];
            if (akeru == 0)
            {
                renderer.material = mate_no01;
            }
            if (akeru == 1)
            {
                renderer.material = mate_no02;
            }
        }
    }

    public void OnTriggerEnter(Collider collider)
    {
        pyidou temp_script = collider.GetComponent<pyidou>();
        if (temp_script == null)
        {
            return;
        }
        if (akeru == 0)
        {
            akeru = 1;
        }
    }

    public void OnTriggerExit(Collider collider)
    {
        pyidou temp_script = collider.GetComponent<pyidou>();
        if (temp_script == null)
        {
            return;
        }
        if (akeru == 1)
        {
            akeru = 0;
        }
    }
}
