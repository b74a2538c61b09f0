using UnityEngine;

[System.Serializable]
public class ScreenAnchorFollowerAlt : MonoBehaviour {
public int ScreenCenterX;
public int ScreenOffsetY;
	public int nagare;

	// Use this for initialization
        public void Start () {

int a = -50;
Vector3 pos = transform.position;
pos.z=a;
transform.position = pos;
nagare=0;

	}
	
	// Update is called once per frame
        public void Update () {

ScreenCenterX=Screen.width/2;
ScreenOffsetY=Screen.height/2-200;

Vector3 downPos = new Vector3(ScreenCenterX,ScreenOffsetY, 10);
Vector2 curPosition = (Vector2)Camera.main.ScreenToWorldPoint(downPos);

	if(Gadget.bamen==5001||Gadget.bamen==4001){

	float a=curPosition.x;
	Vector3 pos = transform.position;
	pos.x=a;
	transform.position = pos;

	float b=curPosition.y;
	pos = transform.position;
	pos.y=b;
	transform.position = pos;

	}

if(Gadget.bamen==0){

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
