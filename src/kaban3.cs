/*
 * Each frame, while Gadget.itembox is 0, pins the object to the world point under screen pixel
 * (32, height - 40), near the top-left edge, and parks it at (-100, -100) when itembox is 1.
 */
using UnityEngine;

[System.Serializable]
public class kaban3 : MonoBehaviour {
 public int ScreenCenterX;
    public int ScreenBottomY;

	// Use this for initialization
        public void Start () {

	}
	
	// Update is called once per frame
        public void Update () {


// Both itembox checks below overwrite x and y, so this origin or x = -500 placement remains only
// when itembox is neither 0 nor 1.
if(Gadget.mojiset[0] != 99){

Vector3 pos = transform.position;
pos.x=0;
transform.position = pos;

pos = transform.position;
pos.y=0;
transform.position = pos;



}else{


Vector3 pos = transform.position;
pos.x=-500;
transform.position = pos;



}


ScreenCenterX=32;
// Screen y counts from the bottom, so a screen 1080 pixels high gives y = 1040, 40 pixels below
// the top.
ScreenBottomY=Screen.height-40;


Vector3 downPos = new Vector3(ScreenCenterX,ScreenBottomY, 10);
Vector2 curPosition = Camera.main.ScreenToWorldPoint(downPos);


if(Gadget.itembox==0){
	Vector3 pos = transform.position;
	pos.x=curPosition.x;
	transform.position = pos;

	pos = transform.position;
	pos.y=curPosition.y;
	transform.position = pos;
}





if(Gadget.itembox==1){


Vector3 pos = transform.position;
pos.x=-100;
transform.position = pos;

pos = transform.position;
pos.y=-100;
transform.position = pos;




}




	}
}
