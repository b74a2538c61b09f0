/*
 * Moves copies of this object along +x and leaves a trail of tekibuki2 copies behind them. The
 * object named exactly tekibuki stays idle; only instances with any other name act. On each
 * FixedUpdate a copy steps 0.2 right and 0.1 toward batorumyugoki's y, and spins. It also picks a
 * texture cell from the shared tekizoku value and from a Phase that starts toggling after 10
 * steps. A copy destroys itself and moves Gadget.batorubamen from 104 to 105 once it reaches
 * batorumyugoki's x while batorubamen is 104.
 */
using System;

[System.SerializableAttribute()]
public class tekibuki : UnityEngine.MonoBehaviour
{
    public int katati;

    public float bukix;

    public float TexRow;

    public int Timer;

    public int Phase;

    public int IsClone;

    public int Number;

    /// <summary>
    /// Shared by every instance and also read by tekibuki2, so changing it alters the texture cell
    /// of all live copies on their next step.
    /// </summary>
    [System.NonSerializedAttribute()]
    public static int tekizoku;

    public tekibuki()
    {
        this.bukix = 1F;
        this.TexRow = 1F;
    }
    /// <summary>
    /// Copies the scene object named tekibuki2 to 0.5 left and 0.2 below this one, at z = -50.
    /// Unity appends (Clone) to the copy's name, so the copy runs as an active trail piece while
    /// the template it was found from stays idle.
    /// </summary>
    public virtual void Duplicate()
    {
        UnityEngine.GameObject clone;
        clone = UnityEngine.GameObject.Find("tekibuki2");
        clone = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(((UnityEngine.Object)clone), new UnityEngine.Vector3(this.transform.position.x - 0.5F, this.transform.position.y - 0.2F, -50), UnityEngine.Quaternion.identity)));
    }

    public virtual void Start()
    {
        // Copies made with Instantiate get (Clone) appended to their name, so they take the
        // IsClone path.
        if ((!(this.gameObject.name == "tekibuki"))) 
        {
            this.IsClone = 1;
        }
        else
        {
            this.IsClone = 0;
        }
    }

    public virtual void FixedUpdate()
    {
        UnityEngine.Vector3 posX;
        UnityEngine.Vector3 posZ;
        UnityEngine.Vector3 posUp;
        UnityEngine.Vector3 posDown;
        if ((this.IsClone == 1)) 
        {
            this.katati = tekibuki.tekizoku;
            if ((this.IsClone == 1)) 
            {
                this.Timer++;
                // Timer is never reset, so from the 11th step on Phase flips every step, and each
                // flip back to 0 spawns one trail piece. Trace: Timer 11 sets Phase 1, Timer 12
                // sets Phase 0 and spawns, Timer 13 sets Phase 1, and so on.
                if ((this.Timer > 10)) 
                {
                    if ((this.Phase == 0)) 
                    {
                        this.Phase = 1;
                    }
                    else
                    {
                        this.Phase = 0;
                        this.Duplicate();
                    }
                }
            }
            // katati 2 to 7 select columns 1 to 6, and 8 selects column 4 with rows 7 and 6 in
            // place of 9 and 8. Any other value keeps the previous column and row, which start at
            // 1 and 1.
            if ((this.katati == 2)) 
            {
                this.bukix = 1;
                if ((this.Phase == 0)) 
                {
                    this.TexRow = 9;
                }
                else
                {
                    this.TexRow = 8;
                }
            }
            if ((this.katati == 3)) 
            {
                this.bukix = 2;
                if ((this.Phase == 0)) 
                {
                    this.TexRow = 9;
                }
                else
                {
                    this.TexRow = 8;
                }
            }
            if ((this.katati == 4)) 
            {
                this.bukix = 3;
                if ((this.Phase == 0)) 
                {
                    this.TexRow = 9;
                }
                else
                {
                    this.TexRow = 8;
                }
            }
            if ((this.katati == 5)) 
            {
                this.bukix = 4;
                if ((this.Phase == 0)) 
                {
                    this.TexRow = 9;
                }
                else
                {
                    this.TexRow = 8;
                }
            }
            if ((this.katati == 6)) 
            {
                this.bukix = 5;
                if ((this.Phase == 0)) 
                {
                    this.TexRow = 9;
                }
                else
                {
                    this.TexRow = 8;
                }
            }
            if ((this.katati == 7)) 
            {
                this.bukix = 6;
                if ((this.Phase == 0)) 
                {
                    this.TexRow = 9;
                }
                else
                {
                    this.TexRow = 8;
                }
            }
            if ((this.katati == 8)) 
            {
                this.bukix = 4;
                if ((this.Phase == 0)) 
                {
                    this.TexRow = 7;
                }
                else
                {
                    this.TexRow = 6;
                }
            }
            posX = this.transform.position;
            posX.x = this.transform.position.x + 0.2F;
            this.transform.position = posX;
            posZ = this.transform.position;
            posZ.z = -40;
            this.transform.position = posZ;
            this.transform.Rotate(0, 0, -20);
            // y moves a fixed 0.1 per step toward batorumyugoki's y. When the two are equal it
            // still moves down, so near the target it alternates by 0.1 rather than settling.
            if ((batorumyugoki.PositionY > this.transform.position.y)) 
            {
                posUp = this.transform.position;
                posUp.y = this.transform.position.y + 0.1F;
                this.transform.position = posUp;
            }
            else
            {
                posDown = this.transform.position;
                posDown.y = this.transform.position.y - 0.1F;
                this.transform.position = posDown;
            }
            // Offsets are in tenths of the texture; for example, katati 4 with Phase 1 gives (0.3,
            // 0.8). Reading renderer.material gives this renderer its own material instance, so
            // the offset does not change other objects that share the asset.
            this.renderer.material.SetTextureOffset("_MainTex", new UnityEngine.Vector2(this.bukix / 10.0f, this.TexRow / 10.0f));
            // Reaching x is not enough on its own. Unless batorubamen is 104 at that moment, the
            // object keeps moving right and is not destroyed.
            if ((((batorumyugoki.PositionX <= this.transform.position.x)) 
                        && (Gadget.batorubamen == 104))) 
            {
                Gadget.batorubamen = 105;
                UnityEngine.Object.Destroy(this.gameObject);
            }
        }

    }

    public virtual void Main()
    {
    }
}
