/*
 * Each frame, publishes this object's position to static fields while hasi is 0, and shows
 * mate_no02 only when TurnOrder is exactly 5000, otherwise mate_no01.
 */
using UnityEngine;

[System.Serializable]
public class ChainSwitchMain : MonoBehaviour
{
	public int hasi;
	public static float RecordedX;
	public static float RecordedY;
	public Material mate_no01;
	public Material mate_no02;
	
	public void Start() {
		
	}
	
	public void Update() {
		
		if (hasi ==0){
			RecordedX = transform.position.x;
			RecordedY = transform.position.y;	
		}


		if (Gadget.TurnOrder==5000){
			renderer.material = mate_no02;
		}else{
			renderer.material = mate_no01;
		}


	
	}
	
}
