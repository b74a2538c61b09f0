/*
 * Renders a spinning trail piece whose texture cell follows tekibuki.tekizoku on every step. Only
 * copies, named anything other than tekibuki2, age and destroy themselves. The template named
 * tekibuki2 keeps running the texture and spin code and is never destroyed here, so
 * tekibuki.Duplicate can keep finding it by name.
 */
using System;

[System.SerializableAttribute()]
public class tekibuki2 : UnityEngine.MonoBehaviour
{
    public int katati;

    public float bukix;

    public float TexRow;

    public int Timer;

    public int Phase;

    public int Age;

    public int IsClone;

    public float Alpha;

    public tekibuki2()
    {
        this.bukix = 1F;
        this.TexRow = 1F;
        this.Alpha = 1F;
    }
    public virtual void Start()
    {
        this.Age = 0;
        this.Alpha = 1;
        if ((!(this.gameObject.name == "tekibuki2"))) 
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
        UnityEngine.Vector3 posZ;
        if ((this.IsClone == 1)) 
        {
            // Age passes 10 on the 11th step, and the piece is destroyed then. Alpha falls 0.04
            // per step and would drop below 0.1 only after 23 steps, so with these start values
            // the Age check ends the piece first, at an Alpha of about 0.56.
            this.Age++;
            this.Alpha = (this.Alpha - 0.04F);
            if ((this.Age > 10)) 
            {
                // Destroy takes effect at the end of the frame, so the rest of this step still
                // runs.
                UnityEngine.Object.Destroy(this.gameObject);
            }
            if ((!(this.Alpha >= 0.1F))) 
            {
                UnityEngine.Object.Destroy(this.gameObject);
            }
        }
        this.katati = tekibuki.tekizoku;
        // Columns use the same mapping as tekibuki. Phase is not written in this class, so the row
        // comes from whatever Phase holds: with 0 that is row 9, or row 7 for katati 8.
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
        // Copies are spawned at z = -50 and moved to -40 on their first step. x and y are never
        // changed, so each piece stays where it was spawned while it spins 20 degrees per step.
        posZ = this.transform.position;
        posZ.z = -40;
        this.transform.position = posZ;
        this.transform.Rotate(0, 0, -20);
        this.renderer.material.SetTextureOffset("_MainTex", new UnityEngine.Vector2(this.bukix / 10.0f, this.TexRow / 10.0f));
    }

    public virtual void Main()
    {
    }
}
