/*
 * Sets Gadget.WaveHeight to 1 while a collider carrying namiuti stays in this trigger, and back to
 * 0 some steps after it leaves.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class settimen : MonoBehaviour
{
	public int TideTimer;

	public virtual void FixedUpdate()
	{
		if (TideTimer > 0)
		{
			TideTimer--;
		}
		// Each stay adds 2 and each step removes 1, capped at 20, so from the cap about 19 steps
		// pass before WaveHeight drops.
		if (TideTimer > 20)
		{
			TideTimer = 20;
		}
		if (TideTimer > 1)
		{
			Gadget.WaveHeight = 1;
		}
		else
		{
			Gadget.WaveHeight = 0;
		}
	}

	public virtual void OnTriggerStay(Collider collider)
	{
		namiuti water = (namiuti)collider.GetComponent(typeof(namiuti));
		if (!(water == null))
		{
			TideTimer += 2;
		}
	}
}
