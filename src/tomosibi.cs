/*
 * Moves the object to z = -20 on start, then destroys it after three physics steps unless it is
 * named "hikari".
 */
using UnityEngine;

[System.Serializable]
public class tomosibi : MonoBehaviour
{
    public int FrameCount;
    public int IsHikari;

    public virtual void Start()
    {
        var pos = transform.position;
        pos.z = -20;
        transform.position = pos;

        FrameCount = 0;
        if (gameObject.name != "hikari") IsHikari = 0; else IsHikari = 1;
    }

    public virtual void FixedUpdate()
    {
        FrameCount = FrameCount + 1;
        // The count reaches 3 on the third FixedUpdate, so only the "hikari" object outlives that
        // step.
        if (IsHikari == 0 && FrameCount > 2)
        {
            Destroy(gameObject);
        }
    }
}
