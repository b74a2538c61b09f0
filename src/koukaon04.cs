/*
 * Copies not named koukaon04 play the clip on start and are destroyed after more than 200 physics
 * steps, while the object named koukaon04 does neither and is kept.
 */
using System;
using UnityEngine;

[Serializable]
public class koukaon04 : MonoBehaviour {
    public int FrameCount;

    public int IsClone;

    public AudioClip koukaon;

    public virtual void PlaySound() {
        if (koukaon) {
            audio.clip = koukaon;
            audio.Play();
        }
    }

    public virtual void Start() {
        FrameCount = 0;
        if (gameObject.name != "koukaon04") {
            PlaySound();
            IsClone = 1;
        } else IsClone = 0;
    }

    public virtual void FixedUpdate() {
        FrameCount++;
        // Because this counts fixed steps, 201 steps is about 4 seconds at the default 0.02 s
        // timestep.
        if (FrameCount > 200 && IsClone == 1) UnityEngine.Object.Destroy(gameObject);
    }
}
