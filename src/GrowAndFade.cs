/*
 * Plays a short burst effect on a spawned object. It starts at unit scale at z -40, plays the
 * assigned clip, then grows and fades for 17 fixed steps before destroying itself. An object named
 * "bom" is left inert.
 */
using System;
using UnityEngine;

[Serializable]
public class GrowAndFade : MonoBehaviour
{
    public GrowAndFade()
    {
        this.Alpha = 1;
    }

    public virtual void PlaySound()
    {
        // The check skips playback when no clip is assigned; playing the clip needs an AudioSource
        // on the object.
        if (this.koukaon) {
            audio.clip = this.koukaon;
            audio.Play();
        }
    }

    public virtual void Start()
    {
        Vector3 vector = transform.localScale;
        Vector3 vector2;
        Vector3 vector3;
        vector.x = 1;
        transform.localScale = vector;
        vector2 = transform.localScale;
        vector2.y = 1;
        transform.localScale = vector2;
        Alpha = 1;
        vector3 = transform.position;
        vector3.z = -40;
        transform.position = vector3;
        FrameCount = 0;
        if (gameObject.name != "bom") {
            PlaySound();
            ActiveFlag = 1;
        } else {
            ActiveFlag = 0;
        }
    }

    public virtual void FixedUpdate()
    {
        // FrameCount advances even while the object is inactive, but only the active branch can
        // destroy it.
        FrameCount++;
        if (ActiveFlag == 1) {
            if (Alpha > 0) {
                Alpha -= 0.02f;
            }
            Vector3 vector = transform.localScale;
            vector.x = transform.localScale.x + 0.1f;
            transform.localScale = vector;
            Vector3 vector2 = transform.localScale;
            vector2.y = transform.localScale.y + 0.1f;
            transform.localScale = vector2;
            // All four colour channels take Alpha, so the sprite darkens as it turns transparent.
            // At destruction on the 17th step, scale is 2.7 and Alpha is about 0.66, so Alpha
            // never reaches zero.
            renderer.material.color = new Color(Alpha, Alpha, Alpha, Alpha);
            if (FrameCount > 16)
                Destroy(gameObject);
        }
    }
    public float Alpha;
    public AudioClip koukaon;
    public int FrameCount;
    public int ActiveFlag;
}
