/*
 * Animates a sprite sheet by setting the material's main texture offset: FixedUpdate steps a frame
 * index through three values on a fixed-step timer, while katati picks the other axis.
 */
using System;
using UnityEngine;

[Serializable]
public class nonpugoki : MonoBehaviour
{
    private int FrameCounter;
    private int FrameIndex;
    public int katati;
    public int Phase;
    public int daburi;
    private float tate;
    private float yoko;

    public nonpugoki ()
    {
        Phase = 1;
    }

    public virtual void  Start ()
    {
        daburi = 0;
        katati = 3;
    }

    public virtual void  FixedUpdate ()
    {
        FrameCounter = FrameCounter + 1;
        // The counter must pass 205, so each frame lasts 206 fixed steps before FrameIndex
        // advances, and 2 wraps back to 0.
        if (FrameCounter > 205) {
            FrameCounter = 0;
            FrameIndex = FrameIndex + 1;
            if (FrameIndex > 2) {
                FrameIndex = 0;
            }
        }
        // A katati outside 0 to 3 leaves yoko at its last value; Start sets 3, which gives 0.75.
        if (katati == 0) {
            yoko = 0;
        }
        if (katati == 1) {
            yoko = 0.25f;
        }
        if (katati == 2) {
            yoko = 0.5f;
        }
        if (katati == 3) {
            yoko = 0.75f;
        }
        if (FrameIndex == 0) {
            tate = 0;
        }
        if (FrameIndex == 1) {
            tate = 0.25f;
        }
        if (FrameIndex == 2) {
            tate = 0.5f;
        }
        this.renderer.material.SetTextureOffset("_MainTex", new Vector2(tate, yoko));
    }

    public virtual void  OnTriggerEnter ( Collider collider  )  {
        // Returns early when the entering collider has no pyidou component.
        pyidou mover = (pyidou)collider.GetComponent(typeof(pyidou));
        if (!mover) {
            return ;
        }
    }
}
