/*
 * Each frame decides whether this object is Active, which picks mate_no01 or mate_no02. The inputs
 * are two raycasts, its distance to pyidou's world position, and Gadget's bamen and UseMode. The
 * ray results go into kabeari and EnemyInLine and the distance goes into hanare and hanare2; the
 * rules at the end combine these with kata. All of these values are cleared or recomputed at the
 * start of every Update, so nothing carries over between frames.
 */
using System;

[System.SerializableAttribute()]
public class WallSensor : UnityEngine.MonoBehaviour
{
    public UnityEngine.Material mate_no01;

    public UnityEngine.Material mate_no02;

    public float OffsetX;

    public float OffsetY;

    public float hanare;

    public int hanare2;

    /// <summary>
    /// 1 when the ray cast toward -z hits an object tagged kabe, else 0.
    /// </summary>
    public int kabeari;

    public int EnemyInLine;

    public int Active;

    /// <summary>
    /// Compared with Gadget.UseMode to decide when this sensor can become Active.
    /// </summary>
    public int kata;

    public WallSensor()
    {
    }
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        UnityEngine.RaycastHit wallHit;
        wallHit = new UnityEngine.RaycastHit();
        this.kabeari = 0;
        this.EnemyInLine = 0;
        // The first ray starts at this object's x and y but at z = 0, and runs 10 units toward -z.
        // The second ray is cast only when this one hits, so EnemyInLine stays 0 whenever it
        // misses.
        if (UnityEngine.Physics.Raycast(new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y, 0), new UnityEngine.Vector3(0, 0, -1), out wallHit, 10)) 
        {
            if ((wallHit.collider.gameObject.tag == "kabe")) 
            {
                this.kabeari = 1;
            }
            UnityEngine.RaycastHit frontHit;
            frontHit = new UnityEngine.RaycastHit();
            // The second ray starts at the object's own position and runs up to 100 units toward
            // +z. It is cast before UseMode is checked, and a hit tagged teki, mono or kabe
            // counts.
            if ((UnityEngine.Physics.Raycast(new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), new UnityEngine.Vector3(0, 0, 0.1F), out frontHit, 100) 
                        && (Gadget.UseMode == 5))) 
            {
                if ((frontHit.collider.gameObject.tag == "teki")) 
                {
                    this.EnemyInLine = 1;
                }
                if ((frontHit.collider.gameObject.tag == "mono")) 
                {
                    this.EnemyInLine = 1;
                }
                if ((frontHit.collider.gameObject.tag == "kabe")) 
                {
                    this.EnemyInLine = 1;
                }
            }

        }

        // The paired ifs give the absolute difference on each axis, and hanare is their sum.
        // Example: at (3, 1) with pyidou at (1, 0), the offsets are 2 and 1, so hanare is 3; that
        // is above 2.5, so hanare2 is 0.
        if ((this.transform.position.x > pyidou.WorldX)) 
        {
            this.OffsetX = (this.transform.position.x - pyidou.WorldX);
        }
        if ((this.transform.position.y > pyidou.WorldY)) 
        {
            this.OffsetY = (this.transform.position.y - pyidou.WorldY);
        }
        if ((this.transform.position.x <= pyidou.WorldX)) 
        {
            this.OffsetX = (pyidou.WorldX - this.transform.position.x);
        }
        if ((this.transform.position.y <= pyidou.WorldY)) 
        {
            this.OffsetY = (pyidou.WorldY - this.transform.position.y);
        }
        this.hanare = (this.OffsetX + this.OffsetY);
        if ((this.hanare > 2.5F)) 
        {
            this.hanare2 = 0;
        }
        else
        {
            this.hanare2 = 1;
        }
        this.transform.Rotate(0, 0, 1);
         // 当たっていない 
        this.Active = 0;
        // Every rule needs bamen 9. In mode 5, kata must also be 5, the sensor must be farther
        // than 2.5, and neither ray may report a hit.
        if ((((Gadget.bamen == 9) 
                    && (Gadget.UseMode == 5)) 
                    && (((Gadget.UseMode == this.kata) 
                        && (this.hanare2 == 0)) 
                        && ((this.kabeari == 0) 
                        && (this.EnemyInLine == 0))))) 
        {
            this.Active = 1;
        }
        // Any other mode needs only a matching kata and no kabe hit on the first ray. Mode 8
        // therefore activates kata 8 here as well as kata 6 through the next rule.
        if ((((Gadget.bamen == 9) 
                    && (Gadget.UseMode != 5)) 
                    && ((Gadget.UseMode == this.kata) 
                    && (this.kabeari == 0)))) 
        {
            this.Active = 1;
        }
        if ((((Gadget.bamen == 9) 
                    && (Gadget.UseMode == 8)) 
                    && ((6 == this.kata) 
                    && (this.kabeari == 0)))) 
        {
            this.Active = 1;
        }
        // Active is always 0 or 1 at this point, so exactly one of the two materials is set.
        if ((this.Active == 1)) 
        {
            this.renderer.material = this.mate_no01;
        }
        if ((this.Active == 0)) 
        {
            this.renderer.material = this.mate_no02;
        }
    }

    public virtual void Main()
    {
    }
}
