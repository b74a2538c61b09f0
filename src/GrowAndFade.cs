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
        if (this.koukaon) {
            audio.clip = this.koukaon;
            audio.Play();
        }
    }

    public virtual void Start()
    {
        int num = 1;
        Vector3 vector = transform.localScale;
        int num2;
        Vector3 vector2;
        int num3;
        Vector3 vector3;
        float y;
        vector.x = y = num;
        transform.localScale = vector;
        num2 = 1;
        vector2 = transform.localScale;
        float num4;
        vector2.y = num4 = num2;
        transform.localScale = vector2;
        Alpha = 1;
        num3 = -40;
        vector3 = transform.position;
        float z;
        vector3.z = z = num3;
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
        FrameCount++;
        if (ActiveFlag == 1) {
            if (Alpha > 0) {
                Alpha -= 0.02f;
            }
            float x = transform.localScale.x + 0.1f;
            Vector3 vector = transform.localScale;
            vector.x = x;
            transform.localScale = vector;
            float num = transform.localScale.y + 0.1f;
            Vector3 vector2 = transform.localScale;
            float y;
            vector2.y = y = num;
            transform.localScale = vector2;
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
