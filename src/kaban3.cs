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


if(Gadget.mojiset[0] != 99){

int a = 0;
Vector3 pos = transform.position;
pos.x=a;
transform.position = pos;

int b = 0;
pos = transform.position;
pos.y=b;
transform.position = pos;



}else{


int a = -500;
Vector3 pos = transform.position;
pos.x=a;
transform.position = pos;



}


ScreenCenterX=32;
ScreenBottomY=Screen.height-40;


Vector3 downPos = new Vector3(ScreenCenterX,ScreenBottomY, 10);
Vector2 curPosition = (Vector2)Camera.main.ScreenToWorldPoint(downPos);


if(Gadget.itembox==0){
	float a=curPosition.x;
	Vector3 pos = transform.position;
	pos.x=a;
	transform.position = pos;

	float b=curPosition.y;
	pos = transform.position;
	pos.y=b;
	transform.position = pos;
}





if(Gadget.itembox==1){


int a = -100;
Vector3 pos = transform.position;
pos.x=a;
transform.position = pos;

int b = -100;
pos = transform.position;
pos.y=b;
transform.position = pos;




}




	}
}
