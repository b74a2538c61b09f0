/*
 * Plays a sound clip when the object held in Gadget.selectedGameObject is touched or clicked while
 * the shared Gadget battle fields allow input, then runs a short counter in SoundState. On the
 * frame after input, state 1 writes Gadget.batorubamen and calls oto.
 */
using System;
using UnityEngine;

[Serializable]
public class TouchReleaseSound : MonoBehaviour
{
    public int SoundState;
    public AudioClip koukaon;

    public TouchReleaseSound ()
    {
    }

    public void oto ()
    {
        // Skips playback when no clip is assigned.
        if (koukaon) {
            this.audio.clip = koukaon;
            this.audio.Play();
        }
    }

    public virtual void  Start ()
    {
    }

    public virtual void  Update ()
    {
        // Counting runs before the state-1 check, so the 2 set below waits one frame; it then goes
        // 3, 4, 5, 6, and 6 resets to 0.
        if (SoundState > 1) {
            SoundState = SoundState + 1;
        }
        if (SoundState > 5) {
            SoundState = 0;
        }
        if (SoundState == 1) {
            Gadget.batorubamen = 4;
            this.oto();
            SoundState = 2;
        }
        if (Gadget.batorukomando == 2 && Gadget.batorubamen == 1) {
            if (0 < Input.touchCount) {
                if (Input.GetTouch(0).phase == TouchPhase.Began && this.gameObject == Gadget.selectedGameObject && SoundState == 0) {
                    this.rigidbody.isKinematic = false;
                    SoundState = 1;
                }
                if (Input.GetTouch(0).phase == TouchPhase.Moved && this.gameObject == Gadget.selectedGameObject && SoundState == 0) {
                    SoundState = 1;
                }
            }
            if (this.gameObject == Gadget.selectedGameObject) {
                // A click calls oto at once, and state 1 calls it again on the next frame.
                if (Input.GetMouseButtonDown(0) && SoundState == 0) {
                    this.oto();
                    SoundState = 1;
                }
            }
        }
    }
}
