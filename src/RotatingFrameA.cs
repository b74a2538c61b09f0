/*
 * Spins this object one degree around z each frame and shows mate_no01 only while
 * Gadget.batorukomando and Gadget.batorubamen are both 1, otherwise mate_no02.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class RotatingFrameA : MonoBehaviour
{
	public Material mate_no01;

	public Material mate_no02;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		base.transform.Rotate(0f, 0f, 1f);
		if (Gadget.batorukomando == 1 && Gadget.batorubamen == 1)
		{
			base.renderer.material = mate_no01;
		}
		else
		{
			base.renderer.material = mate_no02;
		}
	}
}
