/*
 * An object named "rosia" stays idle. Every other copy plays koukaon on Start, drifts left while
 * it is right of batorumyugoki.PositionX minus 6.5, and destroys itself after 40 steps.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class rosia2 : MonoBehaviour
{
	public int FrameCounter;

	public int IsClone;

	public AudioClip koukaon;

	public virtual void PlaySound()
	{
		if (koukaon)
		{
			base.audio.clip = koukaon;
			base.audio.Play();
		}
	}

	public virtual void Duplicate()
	{
		GameObject clone = GameObject.Find("rosia2");
		clone = (GameObject)UnityEngine.Object.Instantiate(clone, new Vector3(base.transform.position.x, base.transform.position.y, -40f), Quaternion.identity);
	}

	public virtual void Start()
	{
		if (base.gameObject.name != "rosia")
		{
			IsClone = 1;
			PlaySound();
		}
		else
		{
			IsClone = 0;
		}
		FrameCounter = 0;
	}

	public virtual void FixedUpdate()
	{
		FrameCounter++;
		if (IsClone == 1)
		{
			// A copy spawns a new instance of the object named "rosia2" at z -40 on steps 4, 8 and
			// so on up to 40. That makes ten spawns, and each spawn is itself a copy.
			if (FrameCounter % 4 == 0)
			{
				Duplicate();
			}
			if (batorumyugoki.PositionX - 6.5f < base.transform.position.x)
			{
				base.transform.position = new Vector3(base.transform.position.x - 0.04f, base.transform.position.y, base.transform.position.z);
			}
		}
		if (FrameCounter > 40 && IsClone == 1)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
