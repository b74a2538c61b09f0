/*
 * Fades an opacity value each physics step and destroys any copy of its object not named rosia2
 * after 41 steps, leaving the original in place.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class rosia3 : MonoBehaviour
{
	public int IsClone;

	public int FrameCounter;

	public float Opacity = 1f;

	public virtual void Start()
	{
		FrameCounter = 0;
		Opacity = 1f;
		// Unity appends "(Clone)" to instantiated copies, so only the original keeps the exact
		// name.
		if (base.gameObject.name != "rosia2")
		{
			IsClone = 1;
		}
		else
		{
			IsClone = 0;
		}
	}

	public virtual void FixedUpdate()
	{
		FrameCounter++;
		if (Opacity > 0.01f)
		{
			// Starting from 1, steps of 0.05 reach the floor after about 20 steps.
			Opacity -= 0.05f;
		}
		else
		{
			Opacity = 0f;
		}
		if (FrameCounter > 40 && IsClone == 1)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
