/*
 * Each frame, positions the object from Gadget.mojiset[0], Gadget.bamen and Gadget.itembox, with
 * later checks overriding earlier ones in the same Update. Its main spot is the world point under
 * a screen position near the lower-left corner, used only while bamen and itembox are both 0.
 * Bamen 1, 3 or 5, or itembox 1, send it to (-1000, -1000).
 */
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

// Integer division runs first, so a 1920x1080 screen gives (48*3, 19*3) = (144, 57); these values
// are set only at Start.
ScreenCenterX=(Screen.width/40)*3;
ScreenCenterY=(Screen.height/55)*3;
	}
	
	// Update is called once per frame
        public void Update () {

	// This origin or x = -5000 placement lasts only when none of the checks further down apply.
	if(Gadget.mojiset[0] != 99){

Vector3 pos = transform.position;
pos.x=0;
transform.position = pos;

pos = transform.position;
pos.y=0;
transform.position = pos;
		



	}else{
		


Vector3 pos = transform.position;
pos.x=-5000;
transform.position = pos;


	}

screenSpace = Camera.main.WorldToScreenPoint(transform.position);


downPos = new Vector3(ScreenCenterX,ScreenCenterY, 10);

curPosition = Camera.main.ScreenToWorldPoint(downPos);





	if(Gadget.bamen==0 && Gadget.itembox==0){

	
	Vector3 pos = mytransform.position;
	pos.x=curPosition.x;
	mytransform.position = pos;

	pos = mytransform.position;
	pos.y=curPosition.y;
	mytransform.position = pos;

	}


	if(Gadget.bamen==1||Gadget.bamen==3||Gadget.bamen==5){

Vector3 pos = mytransform.position;
pos.x=-1000;
mytransform.position = pos;

pos = mytransform.position;
pos.y=-1000;
mytransform.position = pos;

	}


	if(Gadget.itembox==1){

Vector3 pos = mytransform.position;
pos.x=-1000;
mytransform.position = pos;

pos = mytransform.position;
pos.y=-1000;
mytransform.position = pos;

	}
	}
}
