/*
 * Moves the object to z = -20 on start, then destroys it after 51 fixed steps unless it is named
 * baazanzou, which never expires.
 */
using UnityEngine;

public class Afterimage : MonoBehaviour {
	public int FrameCount;
	public int ShouldExpire;
	// Use this for initialization
	void Start () {
			Vector3 nm = transform.position;
				nm.z = -20;
				transform.position = nm;
				
				
			FrameCount = 0;
	
			if (gameObject.name != "baazanzou") ShouldExpire = 0;else ShouldExpire = 1;
	}
	
	public void FixedUpdate () {
			FrameCount++;
		
			if (ShouldExpire==0 && FrameCount >50)Destroy(gameObject);
	
	}
}
