using UnityEngine;

[System.Serializable]
public class kaban : MonoBehaviour {
 public int ScreenCenterX;
    public int ScreenCenterY;
public int zure;
public int zure2;
public object screenSpace;
public Vector3 downPos;
    public Vector2 curPosition;



Transform mytransform;
public Transform aitetransform;





// Use this for initialization
        public void Awake () {
		mytransform = transform;
	}

        public void Start () {

ScreenCenterX=(Screen.width/40)*3;
ScreenCenterY=(Screen.height/55)*3;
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
		


	int a = -5000;
Vector3 pos = transform.position;
pos.x=a;
transform.position = pos;


	}

screenSpace = Camera.main.WorldToScreenPoint(transform.position);


downPos = new Vector3(ScreenCenterX,ScreenCenterY, 10);

curPosition = (Vector2)Camera.main.ScreenToWorldPoint(downPos);





	if(Gadget.bamen==0 && Gadget.itembox==0){

	
	float a=curPosition.x;
	Vector3 pos = mytransform.position;
	pos.x=a;
	mytransform.position = pos;

	float b=curPosition.y;
	pos = mytransform.position;
	pos.y=b;
	mytransform.position = pos;

	}


	if(Gadget.bamen==1||Gadget.bamen==3||Gadget.bamen==5){

	int a = -1000;
Vector3 pos = mytransform.position;
pos.x=a;
mytransform.position = pos;

int b = -1000;
pos = mytransform.position;
pos.y=b;
mytransform.position = pos;

	}


	if(Gadget.itembox==1){

	int a = -1000;
Vector3 pos = mytransform.position;
pos.x=a;
mytransform.position = pos;

int b = -1000;
pos = mytransform.position;
pos.y=b;
mytransform.position = pos;

	}
	}
}
