/*
 * Shrinks an object to a tenth of its size in Start. Unless the object is named "don", it then
 * grows by 0.02 per fixed step and destroys itself once its x scale passes 1.
 */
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
        Vector3 vector = transform.localScale;
        vector.x = 0.1f;
        transform.localScale = vector;
        Vector3 vector2 = transform.localScale;
        vector2.y = 0.1f;
        transform.localScale = vector2;
        // The object named "don" gets flag 1, so it stays at 0.1 scale and is never destroyed.
        if (gameObject.name != "don") {
            ActiveFlag = 0;
        } else {
            ActiveFlag = 1;
        }
    }

    public virtual void FixedUpdate()
    {
        if (ActiveFlag == 0) {
            Vector3 vector = transform.localScale;
            vector.x = vector.x + 0.02f;
            transform.localScale = vector;
            Vector3 vector2 = transform.localScale;
            vector2.y = vector2.y + 0.02f;
            transform.localScale = vector2;
            // Starting from 0.1 and adding 0.02 per step, x reaches 1.0 after about 45 steps;
            // float rounding decides whether the 45th or 46th step crosses it.
            if (transform.localScale.x > 1)
                Destroy(gameObject);
        }
    }
    public int ActiveFlag;
}
