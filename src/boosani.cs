/*
 * Cycles a material's texture offset through the four quadrants of a two-by-two sheet. It advances
 * one frame every 11 fixed steps and wraps from the fourth frame back to the first.
 */
using System;
using UnityEngine;

[Serializable]
public class boosani : MonoBehaviour
{
    public boosani()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void FixedUpdate()
    {
        FrameTick++;
        // FrameTick counts from 1 to 11 before resetting, so each frame is shown for 11 steps.
        if (FrameTick > 10) {
            FrameTick = 0;
            FrameIndex++;
            if (FrameIndex > 3)
                FrameIndex = 0;
        }
        // The offset is rewritten on every step, even when FrameIndex has not changed.
        if (FrameIndex == 0) {
            renderer.material.SetTextureOffset("_MainTex", new Vector2(0, 0));
        }
        if (FrameIndex == 1) {
            renderer.material.SetTextureOffset("_MainTex", new Vector2(0, 0.5f));
        }
        if (FrameIndex == 2) {
            renderer.material.SetTextureOffset("_MainTex", new Vector2(0.5f, 0));
        }
        if (FrameIndex == 3) {
            renderer.material.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.5f));
        }
    }
    public int FrameTick;
    public int FrameIndex;
}
