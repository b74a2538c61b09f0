/*
 * Places this object 4 left of and 2 above batorumyugoki's position while Gadget.batorukomando is
 * 3, and parks it at x = -1000 otherwise, spinning it every frame. When Gadget.batorubamen is 1
 * and this object is Gadget.selectedGameObject, a touch or mouse press sets osu to 1. The next
 * Update then copies Gadget.Power into Gadget.dame, dame1 and dame10, moves batorubamen to 6 and
 * plays koukaon. osu then counts up and resets to 0, so the action cannot repeat for a few frames.
 */
using System;

[System.SerializableAttribute()]
public class TouchMover : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Step counter. 0 waits for input, 1 fires the action on the next Update, and 2 to 6 count off
    /// a lockout before it returns to 0.
    /// </summary>
    private int osu;

    public UnityEngine.Material mate_no01;

    public UnityEngine.Material mate_no02;

    public UnityEngine.AudioClip koukaon;

    public TouchMover()
    {
    }
    /// <summary>
    /// Does nothing when koukaon is unassigned. Otherwise it swaps the clip on this object's
    /// AudioSource and restarts it, which cuts off any sound already playing from that source.
    /// </summary>
    public virtual void PlaySound()
    {
        if (this.koukaon) 
        {
            this.audio.clip = this.koukaon;
            this.audio.Play();
        }
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        UnityEngine.Vector3 posX;
        UnityEngine.Vector3 posY;
        UnityEngine.Vector3 posZ;
        UnityEngine.Vector3 hiddenPos;
        if((Gadget.batorukomando == 3)) 
        {
            // Each axis is written through a copy because transform.position returns a struct.
            posX = this.transform.position;
            posX.x = batorumyugoki.PositionX - 4;
            this.transform.position = posX;
            posY = this.transform.position;
            posY.y = batorumyugoki.PositionY + 2;
            this.transform.position = posY;
            posZ = this.transform.position;
            posZ.z = -40;
            this.transform.position = posZ;
        }
        else
        {
            // Moving x far off hides the object without disabling it, so Update keeps running.
            hiddenPos = this.transform.position;
            hiddenPos.x = -1000;
            this.transform.position = hiddenPos;
        }
        this.transform.Rotate(0, 0, 1);
        if (((Gadget.batorukomando == 3) 
                    && (Gadget.batorubamen == 1)))
        {
            this.renderer.material = this.mate_no01;
        }
        else
        {
            this.renderer.material = this.mate_no02;
        }
        // The increment runs before the osu == 1 check, so a 1 set by input at the end of one
        // Update fires at the start of the next. Trace: 1 fires and becomes 2, then 3, 4, 5, and 6
        // is reset to 0 on the fourth Update after firing.
        if (this.osu > 1) 
        {
            this.osu++;
        }
        if (this.osu > 5) 
        {
            this.osu = 0;
        }
        if (this.osu == 1) 
        {
            // Moving batorubamen to 6 also closes the input window below, which needs batorubamen
            // == 1.
            Gadget.batorubamen = 6;
            Gadget.dame = Gadget.Power;
            Gadget.dame1 = Gadget.dame;
            Gadget.dame10 = Gadget.dame;
            this.PlaySound();
            this.osu = 2;
        }
        if (((Gadget.batorukomando == 3) 
                    && (Gadget.batorubamen == 1))) 
        {
            if (UnityEngine.Input.touchCount > 0) 
            {
                // Only the first touch is read. A Began touch also makes the rigidbody
                // non-kinematic, and an Ended touch arms osu without doing that.
                if (((UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Began) 
                            && (this.gameObject 
                                == Gadget.selectedGameObject) 
                            && (this.osu == 0))) 
                {
                    this.rigidbody.isKinematic = false;
                    this.osu = 1;
                }
                if (((UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Ended) 
                            && (this.gameObject 
                                == Gadget.selectedGameObject) 
                            && (this.osu == 0))) 
                {
                    this.osu = 1;
                }
            }

            if ((this.gameObject 
                        == Gadget.selectedGameObject)) 
            {
                // The osu == 0 test stops input from re-arming the action during the lockout.
                if ((UnityEngine.Input.GetMouseButtonDown(0) 
                            && (this.osu == 0))) 
                {
                    this.osu = 1;
                }
            }

        }

    }

    public virtual void Main()
    {
    }
}
