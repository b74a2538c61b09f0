/*
 * Moves this object each frame from shared static state. It measures its distance to myitigime's
 * position and applies any pending snap. While the button is held in the middle band of the screen
 * in mode 0, it follows the mouse in world space. Otherwise the mode and screen-band checks pin it
 * to pyidou.WorldX and WorldY.
 */
using UnityEngine;

public class FingertipDrag : MonoBehaviour
{
	public float MouseX;
	public float MouseY;
	public float ScreenHeight;
	public float DeltaX;
	public float DeltaY;
	public int sakai;
	public static float tomeru;
	public static float LastMouseX;
	public static float LastMouseY;
	public static float SnapPending;
	public static int IsDragging;
    /// <summary>
    /// Sets myitigime.Facing from where that point lies: left gives 2 and right gives 1. Within 1
    /// unit horizontally the vertical side wins instead, below giving 0 and above 3. Exact ties
    /// keep the old value.
    /// </summary>
    public void mukigime()
	{
		if (myitigime.PositionX < transform.position.x) myitigime.Facing = 2;
		if (myitigime.PositionX > transform.position.x) myitigime.Facing = 1;
		if (myitigime.PositionX > transform.position.x -1 && myitigime.PositionX - 1 < transform.position.x) {
		if (myitigime.PositionY < transform.position.y) myitigime.Facing = 0;
		if (myitigime.PositionY > transform.position.y) myitigime.Facing = 3; }
	}
			
    public void Start()
    {
    }

    public void Update()
    {
		if (myitigime.PositionX > transform.position.x) DeltaX = myitigime.PositionX - transform.position.x; else DeltaX = transform.position.x - myitigime.PositionX;
		if (myitigime.PositionY > transform.position.y) DeltaY = myitigime.PositionY - transform.position.y; else DeltaY = transform.position.y - myitigime.PositionY;
		// tomeru is 1 only while both absolute gaps are under 1 unit.
		if (DeltaY < 1 && DeltaX < 1) tomeru = 1; else tomeru = 0;
		ScreenHeight = Screen.height;
		if (SnapPending == 1) {
			 Vector3 pos = transform.position;
			 pos.x = myitigime.TargetX;
			 pos.y = myitigime.TargetY;
			 transform.position = pos;
			 SnapPending = 0;
		}
		MouseX = Input.mousePosition.x;
		MouseY = Input.mousePosition.y;
		// Uses integer math on Screen.height: at 1136 pixels the band edge is 11 * 28 = 308.
		sakai = Screen.height/100*28;
		Vector3 myPos = new Vector3(MouseX, MouseY, 10.0f);
		Vector2 worldPos = Camera.main.ScreenToWorldPoint(myPos);
		IsDragging = 0;
		if (Input.GetMouseButton(0) && MouseY > sakai && MouseY < ScreenHeight - 50 && Gadget.mojiset[0] == 99 && Gadget.bamen == 0) {
			IsDragging = 1;
			if (Gadget.RestFlag < 1) {
				 Vector3 pos = transform.position;
				 pos.x = worldPos.x;
				 pos.y = worldPos.y;
				 transform.position = pos;
				 mukigime();
			}
		}
		if (Gadget.bamen == 5) {
			 Vector3 pos = transform.position;
			 pos.x = pyidou.WorldX;
			 pos.y = pyidou.WorldY;
			 transform.position = pos;
		}
		if (Gadget.bamen == 1) {
			 Vector3 pos = transform.position;
			 pos.x = pyidou.WorldX;
			 pos.y = pyidou.WorldY;
			 transform.position = pos;
		}
		if (Input.GetMouseButton(0) && MouseY < sakai) {
			// && binds before ||, so this pins whenever mojiset[0] is 99 or the mode is none of 1,
			// 2 and 5.
			if (Gadget.mojiset[0] == 99 || Gadget.bamen != 2 && Gadget.bamen != 5 && Gadget.bamen != 1) {
				 Vector3 pos = transform.position;
				 pos.x = pyidou.WorldX;
				 pos.y = pyidou.WorldY;
				 transform.position = pos;
			}
		}
		if (Input.GetMouseButton(0) && MouseY > ScreenHeight - 40) {
			 Vector3 pos = transform.position;
			 pos.x = pyidou.WorldX;
			 pos.y = pyidou.WorldY;
			 transform.position = pos;
		}
    }
}
