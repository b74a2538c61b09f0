/*
 * Every frame, pins this object to the world point at the screen centre, 10 units in front of the
 * main camera, with z set to -30, but only while Gadget.bamen is 5. Otherwise it moves to (-100,
 * -100), keeping its z.
 */
using UnityEngine;

[System.Serializable]
public class batorumaku : MonoBehaviour
{
	public int HalfWidth;
	public int HalfHeight;
	
	
	public void Start() {
		
	}
	
	
	public void Update() {
		// Integer division: a 1281 by 721 screen gives (640, 360).
		HalfWidth = Screen.width / 2;
		HalfHeight = Screen.height / 2;
	
		Vector3 screenPos = new Vector3 (HalfWidth,HalfHeight, 10);
		Vector2 Pos1 = Camera.main.ScreenToWorldPoint(screenPos); //スクリーン位置から３次元空間の位置に変換する
		
		Vector3 current;
		if (Gadget.bamen == 5){
			current = transform.position;
			current.x = Pos1.x;
			transform.position = current;
			// 現在位置を確認し座標決定
			current = transform.position;
			current.y = Pos1.y;
			transform.position = current;
			// y座標決定
			current = transform.position;
			current.z = -30;
			transform.position = current;
		}else{
			current = transform.position;
			current.x = -100;
			transform.position = current;
			// 現在位置を確認し座標決定
			current = transform.position;
			current.y = -100;
			transform.position = current;
			
		}
	}
	
}
