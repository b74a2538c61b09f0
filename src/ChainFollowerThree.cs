/*
 * Each physics step, snaps this object to ChainSwitchThree's recorded position, offset along x by
 * enemy slot 3's turn order.
 */
using UnityEngine;

[System.Serializable]
public class ChainFollowerThree : MonoBehaviour
{
	public int Step;
	public int Counter;
	
	public void Start() {
		
	}
	
	public void FixedUpdate(){
	
		
		Step =  (Gadget.EnemyTurnOrders[3] / 7);
		
		
		Vector3 pos = transform.position;
		// Integer division: order 14 gives Step 2, so x = RecordedX + 0.1.
		pos.x = ChainSwitchThree.RecordedX + (Step * 0.1f) - 0.1f;
		transform.position = pos;
		pos = transform.position;
		pos.y = ChainSwitchThree.RecordedY;
		transform.position = pos;

		
	}
	
}
