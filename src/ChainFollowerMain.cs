/*
 * Each physics step, snaps this object to ChainRecorder's published position, offset along x by
 * Gadget.TurnOrder.
 */
using UnityEngine;

[System.Serializable]
public class ChainFollowerMain : MonoBehaviour
{
	public int Step;
	public int Counter;

	
	private Transform mytransform;
	
	public void Awake() {
    mytransform = transform;
	}
	
	public void Start() {
		
	}
	
	public void FixedUpdate(){
		
		
		Step =  (Gadget.TurnOrder / 7);
		
		
		Vector3 pos = mytransform.position;
		// TurnOrder 6 gives Step 0 by integer division, so x = RecordedX - 0.1.
		pos.x = ChainRecorder.RecordedX + (Step * 0.1f) - 0.1f;
		mytransform.position = pos;
		pos = mytransform.position;
		pos.y = ChainRecorder.RecordedY;
		mytransform.position = pos;

		
	}
	
}
