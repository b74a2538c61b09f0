/*
 * Each physics step, copies this object's x and y into statics that ChainFollowerMain reads.
 */
using UnityEngine;

[System.Serializable]
public class ChainRecorder : MonoBehaviour
{
	public static float RecordedX;
	public static float RecordedY;
	
	public void Start() {
		
	}
	
	public void FixedUpdate(){
		
		RecordedX = transform.position.x;
		RecordedY = transform.position.y;

		
	}
	
}
