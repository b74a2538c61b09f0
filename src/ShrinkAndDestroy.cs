using System;
using UnityEngine;

[Serializable]
public class ShrinkAndDestroy : MonoBehaviour
{
    public ShrinkAndDestroy()
    {
    }

    public virtual void Start()
    {
        int num = 1;
        Vector3 vector = transform.localScale;
        float x;
        vector.x = x = num;
        transform.localScale = vector;
        if (gameObject.name != "bom2") {
            ActiveFlag = 0;
        } else {
            ActiveFlag = 1;
        }
    }

    public virtual void FixedUpdate()
    {
        if (ActiveFlag == 0) {
            float x = transform.localScale.x - 0.02f;
            Vector3 vector = transform.localScale;
            vector.x = x;
            transform.localScale = vector;
            float num = transform.localScale.y - 0.02f;
            Vector3 vector2 = transform.localScale;
            float y;
            vector2.y = y = num;
            transform.localScale = vector2;
            if (transform.localScale.x < 0.1f)
                Destroy(gameObject);
        }
    }
    public int ActiveFlag;
}
