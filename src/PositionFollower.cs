/*
 * Every frame, places this object at myitigime's TargetX, seven units below its TargetY, with z
 * fixed at -5.
 */
using System;
using UnityEngine;

[Serializable]
public class PositionFollower : MonoBehaviour {
    public virtual void Start() {
    }

    public virtual void Update() {
        // Vector3 is a struct copy, so each edit must be written back to transform.position to
        // take effect.
        Vector3 position = transform.position;
        position.x = myitigime.TargetX;
        transform.position = position;

        position = transform.position;
        position.y = myitigime.TargetY - 7;
        transform.position = position;

        position = transform.position;
        position.z = -5;
        transform.position = position;
    }
}
