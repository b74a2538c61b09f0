/*
 * Each frame, while Gadget.bamen is 5001 or 4001, places the object at the world point under a
 * screen spot centred horizontally and 200 pixels below the vertical centre. At bamen 0 it parks
 * the object at (-100, -100), and other values leave it where it is.
 */
using UnityEngine;

[System.Serializable]
public class ScreenAnchorFollowerAlt : MonoBehaviour {
public int ScreenCenterX;
public int ScreenOffsetY;
	public int nagare;

	// Use this for initialization
        public void Start () {

Vector3 pos = transform.position;
pos.z=-50;
transform.position = pos;
nagare=0;

	}
	
	// Update is called once per frame
        public void Update () {

ScreenCenterX=Screen.width/2;
ScreenOffsetY=Screen.height/2-200;

Vector3 downPos = new Vector3(ScreenCenterX,ScreenOffsetY, 10);
// Assigning to a Vector2 drops the converted z, so only x and y move and the z of -50 from Start
// survives.
Vector2 curPosition = Camera.main.ScreenToWorldPoint(downPos);

	if(Gadget.bamen==5001||Gadget.bamen==4001){

	Vector3 pos = transform.position;
	pos.x=curPosition.x;
	transform.position = pos;

	pos = transform.position;
	pos.y=curPosition.y;
	transform.position = pos;

	}

if(Gadget.bamen==0){

Vector3 pos = transform.position;
pos.x=-100;
transform.position = pos;

pos = transform.position;
pos.y=-100;
transform.position = pos;

	}

	}
}
