/*
 * Moves the object up 0.1 units every physics step, about 5 units a second at Unity's default 0.02
 * second step.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class rosiaugoki : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void FixedUpdate()
	{
		base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y + 0.1f, base.transform.position.z);
	}
}
