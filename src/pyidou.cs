/*
 * Each physics step moves this object toward the Transform mokuteki, while eight short raycasts
 * push it back out of walls tagged "kabe", and out of "kabe2" walls unless CurseFlag is 1. The
 * counter buru works as a cooldown: wall pushes raise it and every step lowers it. While it is 10
 * or more, the object neither checks walls nor moves, and its position is copied into
 * FingertipDrag's static fields. Gadget.noroi decides CurseFlag, and each completed move writes
 * the new x and y into myitigime.TargetX and TargetY. The static fields are shared by every
 * instance.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class pyidou : MonoBehaviour
{
	[NonSerialized]
	public static float TargetX;

	[NonSerialized]
	public static float TargetY;

	[NonSerialized]
	public static float WorldX;

	[NonSerialized]
	public static float WorldY;

	[NonSerialized]
	public static float SnapPending;

	public int GridX;

	public int GridY;

	[NonSerialized]
	public static int tekimuki;

	[NonSerialized]
	public static float FractionX;

	[NonSerialized]
	public static float FractionY;

	public float OffsetX;

	public float OffsetY;

	public int muiteruhou;

	public int BlockedCount;

	public int buru;

	public int CurseFlag;

	public Transform mokuteki;

	public virtual void Start()
	{
	}

	public virtual void FixedUpdate()
	{
		// GridX and GridY come from an (int) cast, which truncates toward zero: WorldX 2.7 gives
		// GridX 2 and FractionX 0.7, but -1.3 gives GridX -1 and FractionX -0.3. They are read
		// before any snap or push below, so they describe the position at the start of the step.
		WorldX = base.transform.position.x;
		WorldY = base.transform.position.y;
		GridX = (int)WorldX;
		GridY = (int)WorldY;
		FractionX = WorldX - GridX;
		FractionY = WorldY - GridY;
		OffsetX = WorldX - GridX;
		OffsetY = WorldY - GridY;
		// When SnapPending is 1, the object jumps once to the static TargetX and TargetY with z
		// kept, and the flag is cleared so the snap lasts a single step.
		if (SnapPending == 1f)
		{
			base.transform.position = new Vector3(TargetX, base.transform.position.y, base.transform.position.z);
			base.transform.position = new Vector3(base.transform.position.x, TargetY, base.transform.position.z);
			SnapPending = 0;
		}
		// noroi values 1, 3 to 8, 10 and 11 set CurseFlag to 1, and 0, 2 and 9 set it to 0. Any
		// other value leaves it as it was last step.
		if (Gadget.noroi == 0)
		{
			CurseFlag = 0;
		}
		if (Gadget.noroi == 1)
		{
			CurseFlag = 1;
		}
		if (Gadget.noroi == 2)
		{
			CurseFlag = 0;
		}
		if (Gadget.noroi == 3)
		{
			CurseFlag = 1;
		}
		if (Gadget.noroi == 4)
		{
			CurseFlag = 1;
		}
		if (Gadget.noroi == 5)
		{
			CurseFlag = 1;
		}
		if (Gadget.noroi == 6)
		{
			CurseFlag = 1;
		}
		if (Gadget.noroi == 7)
		{
			CurseFlag = 1;
		}
		if (Gadget.noroi == 8)
		{
			CurseFlag = 1;
		}
		if (Gadget.noroi == 9)
		{
			CurseFlag = 0;
		}
		if (Gadget.noroi == 10)
		{
			CurseFlag = 1;
		}
		if (Gadget.noroi == 11)
		{
			CurseFlag = 1;
		}
		// buru drops by one per step and stops at zero here.
		if (buru > 0)
		{
			buru--;
		}
		RaycastHit hitInfo = default(RaycastHit);
		// BlockedCount is reset each step, so only this step's wall hits can cancel the move at
		// the end.
		BlockedCount = 0;
		// Walls are checked only while buru is below 10. Each hit pushes the object 0.2 back
		// against the ray and adds 4 to buru, or 2 for the lower-left ray. For example, three hits
		// from buru 0 give 12, so the next steps see 11, 10 and then 9 before checks resume.
		if (buru < 10)
		{
			Gadget.komando = 0;
			// Rays start at z 0 rather than the object's z and reach 0.5 units. A push moves the
			// origin used by the later rays in the same step.
			if (Physics.Raycast(new Vector3(base.transform.position.x, base.transform.position.y, 0f), new Vector3(0f, 0.5f, 0f), out hitInfo, 0.5f))
			{
				if (hitInfo.collider.gameObject.tag == "kabe")
				{
					BlockedCount++;
					base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y - 0.2f, base.transform.position.z);
					buru += 4;
				}
				if (hitInfo.collider.gameObject.tag == "kabe2" && CurseFlag != 1)
				{
					BlockedCount++;
					base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y - 0.2f, base.transform.position.z);
					buru += 4;
				}
			}
			if (Physics.Raycast(new Vector3(base.transform.position.x, base.transform.position.y, 0f), new Vector3(0f, -0.5f, 0f), out hitInfo, 0.5f))
			{
				if (hitInfo.collider.gameObject.tag == "kabe")
				{
					BlockedCount++;
					base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y + 0.2f, base.transform.position.z);
					buru += 4;
				}
				if (hitInfo.collider.gameObject.tag == "kabe2" && CurseFlag != 1)
				{
					BlockedCount++;
					base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y + 0.2f, base.transform.position.z);
					buru += 4;
				}
			}
			if (Physics.Raycast(new Vector3(base.transform.position.x, base.transform.position.y, 0f), new Vector3(0.5f, 0f, 0f), out hitInfo, 0.5f))
			{
				if (hitInfo.collider.gameObject.tag == "kabe")
				{
					BlockedCount++;
					base.transform.position = new Vector3(base.transform.position.x - 0.2f, base.transform.position.y, base.transform.position.z);
					buru += 4;
				}
				if (hitInfo.collider.gameObject.tag == "kabe2" && CurseFlag != 1)
				{
					BlockedCount++;
					base.transform.position = new Vector3(base.transform.position.x - 0.2f, base.transform.position.y, base.transform.position.z);
					buru += 4;
				}
			}
			if (Physics.Raycast(new Vector3(base.transform.position.x, base.transform.position.y, 0f), new Vector3(-0.5f, 0f, 0f), out hitInfo, 0.5f))
			{
				if (hitInfo.collider.gameObject.tag == "kabe")
				{
					BlockedCount++;
					base.transform.position = new Vector3(base.transform.position.x + 0.2f, base.transform.position.y, base.transform.position.z);
					buru += 4;
				}
				if (hitInfo.collider.gameObject.tag == "kabe2" && CurseFlag != 1)
				{
					BlockedCount++;
					base.transform.position = new Vector3(base.transform.position.x + 0.2f, base.transform.position.y, base.transform.position.z);
					buru += 4;
				}
			}
			// Diagonal hits push the object back on both axes, 0.2 vertically and 0.1
			// horizontally, away from the ray's direction.
			if (Physics.Raycast(new Vector3(base.transform.position.x, base.transform.position.y, 0f), new Vector3(0.5f, 0.5f, 0f), out hitInfo, 0.5f))
			{
				if (hitInfo.collider.gameObject.tag == "kabe")
				{
					BlockedCount++;
					base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y - 0.2f, base.transform.position.z);
					base.transform.position = new Vector3(base.transform.position.x - 0.1f, base.transform.position.y, base.transform.position.z);
					buru += 4;
				}
				if (hitInfo.collider.gameObject.tag == "kabe2" && CurseFlag != 1)
				{
					BlockedCount++;
					base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y - 0.2f, base.transform.position.z);
					base.transform.position = new Vector3(base.transform.position.x - 0.1f, base.transform.position.y, base.transform.position.z);
					buru += 4;
				}
			}
			if (Physics.Raycast(new Vector3(base.transform.position.x, base.transform.position.y, 0f), new Vector3(-0.5f, 0.5f, 0f), out hitInfo, 0.5f))
			{
				if (hitInfo.collider.gameObject.tag == "kabe")
				{
					BlockedCount++;
					base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y - 0.2f, base.transform.position.z);
					base.transform.position = new Vector3(base.transform.position.x + 0.1f, base.transform.position.y, base.transform.position.z);
					buru += 4;
				}
				if (hitInfo.collider.gameObject.tag == "kabe2" && CurseFlag != 1)
				{
					BlockedCount++;
					base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y - 0.2f, base.transform.position.z);
					base.transform.position = new Vector3(base.transform.position.x + 0.1f, base.transform.position.y, base.transform.position.z);
					buru += 4;
				}
			}
			if (Physics.Raycast(new Vector3(base.transform.position.x, base.transform.position.y, 0f), new Vector3(0.5f, -0.5f, 0f), out hitInfo, 0.5f))
			{
				if (hitInfo.collider.gameObject.tag == "kabe")
				{
					BlockedCount++;
					base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y + 0.2f, base.transform.position.z);
					base.transform.position = new Vector3(base.transform.position.x - 0.1f, base.transform.position.y, base.transform.position.z);
					buru += 4;
				}
				if (hitInfo.collider.gameObject.tag == "kabe2" && CurseFlag != 1)
				{
					BlockedCount++;
					base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y + 0.2f, base.transform.position.z);
					base.transform.position = new Vector3(base.transform.position.x - 0.1f, base.transform.position.y, base.transform.position.z);
					buru += 4;
				}
			}
			if (Physics.Raycast(new Vector3(base.transform.position.x, base.transform.position.y, 0f), new Vector3(-0.5f, -0.5f, 0f), out hitInfo, 0.5f))
			{
				if (hitInfo.collider.gameObject.tag == "kabe")
				{
					BlockedCount++;
					base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y + 0.2f, base.transform.position.z);
					base.transform.position = new Vector3(base.transform.position.x + 0.1f, base.transform.position.y, base.transform.position.z);
					buru += 2;
				}
				if (hitInfo.collider.gameObject.tag == "kabe2" && CurseFlag != 1)
				{
					BlockedCount++;
					base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y + 0.2f, base.transform.position.z);
					base.transform.position = new Vector3(base.transform.position.x + 0.1f, base.transform.position.y, base.transform.position.z);
					buru += 2;
				}
			}
		}
		// While buru is 10 or more, the current position goes into FingertipDrag.LastMouseX and
		// LastMouseY and its SnapPending is set to 1. This repeats every step until buru falls
		// below 10.
		if (buru > 9)
		{
			FingertipDrag.LastMouseX = base.transform.position.x;
			FingertipDrag.LastMouseY = base.transform.position.y;
			FingertipDrag.SnapPending = 1;
		}
		// If mokuteki is strictly within 0.5 of this object on both x and y, the step ends without
		// moving. The FingertipDrag update above has already run by then.
		if (mokuteki.transform.position.x + 0.5f > base.transform.position.x && mokuteki.transform.position.x < base.transform.position.x + 0.5f && mokuteki.transform.position.y + 0.5f > base.transform.position.y && mokuteki.transform.position.y < base.transform.position.y + 0.5f)
		{
			return;
		}
		// The object moves only in a step with no wall hit, no cooldown and FingertipDrag.tomeru
		// at 0. LookAt turns its forward axis toward mokuteki, and Translate then moves it 0.1
		// units along that axis in local space, straight toward the target.
		if (BlockedCount == 0 && buru < 10 && FingertipDrag.tomeru == 0)
		{
			base.transform.LookAt(mokuteki);
			base.transform.Translate(new Vector3(0f, 0f, 0.1f));
			myitigime.TargetX = base.transform.position.x;
			myitigime.TargetY = base.transform.position.y;
		}
	}
}
