/*
 * Resets the x scale to 1 in Start, then shrinks both axes by 0.02 per fixed step. It destroys the
 * object when x drops below 0.1, but an object named "bom2" is left untouched.
 */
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
        // Only x is reset here; y shrinks from whatever scale the object already had.
        Vector3 vector = transform.localScale;
        vector.x = 1;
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
            Vector3 vector = transform.localScale;
            vector.x = transform.localScale.x - 0.02f;
            transform.localScale = vector;
            Vector3 vector2 = transform.localScale;
            vector2.y = transform.localScale.y - 0.02f;
            transform.localScale = vector2;
            // Starting from 1, x reaches 0.1 after 45 steps, so the object is removed on about the
            // 46th step.
            if (transform.localScale.x < 0.1f)
                Destroy(gameObject);
        }
    }
    public int ActiveFlag;
}
