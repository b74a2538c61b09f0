using System;
using UnityEngine;

[Serializable]
public class ConditionalGrow : MonoBehaviour
{
    public ConditionalGrow()
    {
    }

    public virtual void Start()
    {
        float x = 0.1f;
        Vector3 vector = transform.localScale;
        float num;
        Vector3 vector2;
        float y;
        vector.x = y = x;
        transform.localScale = vector;
        num = 0.1f;
        vector2 = transform.localScale;
        float z;
        vector2.y = z = num;
        transform.localScale = vector2;
        if (gameObject.name != "don") {
            ActiveFlag = 0;
        } else {
            ActiveFlag = 1;
        }
    }

    public virtual void FixedUpdate()
    {
        if (ActiveFlag == 0) {
            float x = transform.localScale.x + 0.02f;
            Vector3 vector = transform.localScale;
            vector.x = x;
            transform.localScale = vector;
            float num = transform.localScale.y + 0.02f;
            Vector3 vector2 = transform.localScale;
            float y;
            vector2.y = y = num;
            transform.localScale = vector2;
            if (transform.localScale.x > 1)
                Destroy(gameObject);
        }
    }
    public int ActiveFlag;
}
