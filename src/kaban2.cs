/*
 * Each frame, while Gadget.bamen is 0, anchors the object to the world point under screen pixel
 * (32, half the height), or under (-200, -200), off screen, when Gadget.mojiset[0] is 99. Bamen 1
 * or 3 parks it at (-500, -500).
 */
using UnityEngine;

[System.Serializable]
public class kaban2 : MonoBehaviour {
 public int ScreenCenterX;
    public int ScreenOffsetY;

	// Use this for initialization
        public void Start () {

	}
	
	// Update is called once per frame
        public void Update () {
if(Gadget.mojiset[0] != 99){
ScreenCenterX=32;
ScreenOffsetY=Screen.height/2;}else{

ScreenCenterX=-200;
ScreenOffsetY=-200;

}
Vector3 downPos = new Vector3(ScreenCenterX,ScreenOffsetY, 10);
// Only x and y are applied, so the object's z is never changed here.
Vector2 curPosition = Camera.main.ScreenToWorldPoint(downPos);


	if(Gadget.bamen==0){


	Vector3 pos = transform.position;
	pos.x=curPosition.x;
	transform.position = pos;

	pos = transform.position;
	pos.y=curPosition.y;
	transform.position = pos;

	}

			if(Gadget.bamen==1||Gadget.bamen==3){




			Vector3 pos = transform.position;
			pos.x=-500;
			transform.position = pos;

			pos = transform.position;
			pos.y=-500;
			transform.position = pos;


			}



	
	}
}
