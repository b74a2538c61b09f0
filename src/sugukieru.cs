/*
 * Destroys any copy of its object not named kirakira2 after 61 physics steps, leaving the named
 * original in place.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class sugukieru : MonoBehaviour
{
	public int LifeFrames;

	public int IsClone;

	public virtual void Start()
	{
		LifeFrames = 0;
		// Unity appends "(Clone)" to instantiated copies, so only the original keeps this name.
		if (base.gameObject.name != "kirakira2")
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
		LifeFrames++;
		if (IsClone == 1 && LifeFrames > 60)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
