/*
 * An empty behaviour whose Start and Update do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class mado1 : MonoBehaviour {
    public virtual void Start() {
    }

    public virtual void Update() {
    }
}
