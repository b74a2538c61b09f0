using UnityEngine;

[System.Serializable]
public class DepthOffsetStart : MonoBehaviour {
public int ScreenCenterX;
public int ScreenOffsetY;
	public int nagare;

	// Use this for initialization
        public void Start () {

Vector3 pos = transform.position;
// Only z changes here; x and y keep their scene values.
pos.z=-50;
transform.position = pos;
nagare=0;

	}
	
	// Update is called once per frame
        public void Update () {


	}
}
