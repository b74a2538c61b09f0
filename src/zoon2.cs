/*
 * Each frame, mirrors the trigger state akeru into the renderer's material and Gadget.WarpFlag2,
 * and copies this object's x and y into Gadget.WarpX2 and WarpY2. A collider carrying pyidou sets
 * akeru to 1 on entering and back to 0 on leaving.
 */
using System;

[System.Serializable]
public class zoon2 : UnityEngine.MonoBehaviour
{
    public UnityEngine.Material mate_no01;
    public UnityEngine.Material mate_no02;
    /// <summary>
    /// Any value other than 0 or 1 leaves the material and WarpFlag2 untouched.
    /// </summary>
    public int akeru;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (akeru == 0)
        {
            this.renderer.material = mate_no01;
            Gadget.WarpFlag2 = 0;
        }
        if (akeru == 1)
        {
            this.renderer.material = mate_no02;
            Gadget.WarpFlag2 = 1;
        }
        Gadget.WarpX2 = this.transform.position.x;
        Gadget.WarpY2 = this.transform.position.y;
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider collider)
    {
        var player = (pyidou) collider.GetComponent(typeof(pyidou));
        // Colliders without pyidou leave akeru unchanged.
        if (player == null) return;
        if (akeru == 0) akeru = 1;
    }

    public virtual void OnTriggerExit(UnityEngine.Collider collider)
    {
        var player = (pyidou) collider.GetComponent(typeof(pyidou));
        if (player == null) return;
        if (akeru == 1) akeru = 0;
    }

    public virtual void Main()
    {
    }
}
