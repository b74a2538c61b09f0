/*
 * Cycles the renderer through three materials, holding each for 8 fixed steps, and sets the colour
 * to white at 0.6 alpha every step.
 */
using System;
using UnityEngine;

[Serializable]
public class namiuti : MonoBehaviour
{
    public int FrameTick;
    public int MaterialIndex;
    public Material mate_no01;
    public Material mate_no02;
    public Material mate_no03;

    public namiuti ()
    {
    }

    public virtual void  FixedUpdate ()
    {
        FrameTick = FrameTick + 1;
        if (FrameTick > 7) {
            FrameTick = 0;
            // Checks run from 2 downward so each value advances once per pass: 2 becomes 3 and
            // then 0 at the last check, 1 becomes 2, and 0 becomes 1.
            if (MaterialIndex == 2) {
                MaterialIndex = 3;
            }
            if (MaterialIndex == 1) {
                MaterialIndex = 2;
            }
            if (MaterialIndex == 0) {
                MaterialIndex = 1;
            }
            if (MaterialIndex == 3) {
                MaterialIndex = 0;
            }
        }
        if (MaterialIndex == 0) {
            this.renderer.material = mate_no01;
        }
        if (MaterialIndex == 1) {
            this.renderer.material = mate_no02;
        }
        if (MaterialIndex == 2) {
            this.renderer.material = mate_no03;
        }
        this.renderer.material.color = new Color(1, 1, 1, 0.6f);
    }
}
