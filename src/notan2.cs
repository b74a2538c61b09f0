/*
 * A Unity component with no fields or behaviour beyond its constructor.
 */
using System;
using UnityEngine;

[Serializable]
public class notan2 : MonoBehaviour
{
    public notan2 ()
    {
    }
}
