/*
 * At Start, sets the material colour to white at 0.6 alpha; Update does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class namiuti2 : MonoBehaviour
{
    public namiuti2 ()
    {
    }

    public virtual void  Start ()
    {
        this.renderer.material.color = new Color(1, 1, 1, 0.6f);
    }

    public virtual void  Update ()
    {
    }
}
