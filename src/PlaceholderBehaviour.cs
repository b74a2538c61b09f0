/*
 * A Unity component whose overridable Start and Update hooks do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class PlaceholderBehaviour : MonoBehaviour
{
    public PlaceholderBehaviour ()
    {
    }

    public virtual void  Start ()
    {
    }

    public virtual void  Update ()
    {
    }
}
