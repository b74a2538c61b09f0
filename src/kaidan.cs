/*
 * Keeps this object at a point 200 pixels below screen centre while Gadget.komando is 1, and moves
 * it to (-100, -100) when it is 0. Any other value leaves it in place.
 */
using UnityEngine;

[System.Serializable]
public class kaidan : MonoBehaviour 
{
	public int ScreenCenterX;
	public int ScreenOffsetY;
	public int nagare;
	public void Start ()
	{
		Vector3 pos = transform.position;
		pos.z = -50;
		transform.position = pos;
		nagare = 0;
	}
	
	public void Update ()
	{
		ScreenCenterX = Screen.width / 2;
		ScreenOffsetY = Screen.height / 2 - 200;
		// A depth of 10 places the point 10 units in front of the main camera.
		Vector3 screenPos = new Vector3( ScreenCenterX, ScreenOffsetY, 10 );
		Vector2 curPosition = Camera.main.ScreenToWorldPoint( screenPos );
		if ( Gadget.komando == 1 )
		{
			Vector3 pos = transform.position;
			pos.x = curPosition.x;
			transform.position = pos;
			pos = transform.position;
			pos.y = curPosition.y;
			transform.position = pos;
		}
		if ( Gadget.komando == 0 )
		{
			Vector3 pos = transform.position;
			pos.x = -100;
			transform.position = pos;
			pos = transform.position;
			pos.y = -100;
			transform.position = pos;
		}
	}
}
