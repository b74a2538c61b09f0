/*
 * Periodically clones the scene object named "ametubu" just below this object with random
 * horizontal jitter, and steps this object's texture through quadrants of its sheet each time a
 * clone is due.
 */
using UnityEngine;

[System.Serializable]
public class amagumo : MonoBehaviour
{

	public int SpawnTimer;
	public int NameMatch;
	public int Direction;
	public float SpawnOffset;
	public int SpawnInterval;
	public int basyo;
	
	public void SpawnCopy(){
		var objj = GameObject.Find("ametubu");
		// The clone appears one unit below, within 1 unit either side of this object's x, at z 0.
		objj = (GameObject)Instantiate(objj, new Vector3(transform.position.x + SpawnOffset, transform.position.y - 1, 0), Quaternion.identity);
	

	}

	public void Start() {
		if (gameObject.name != "amagumo"){
			NameMatch=0;
		}else{
			NameMatch=1;
		}
		// This overrides the name check above, so NameMatch is 0 after Start and the FixedUpdate
		// branch runs.
		NameMatch=0;
		SpawnInterval=8;

	}

	public void FixedUpdate(){
		basyo = (int)transform.position.x;

		if (NameMatch == 0){
			
			SpawnOffset = Random.Range(-1.0f, 1.0f);
			
			SpawnTimer++;
			// Integer Random.Range excludes its maximum, so the next interval is 3 to 9; the timer
			// must exceed it, so interval 3 means a spawn every fourth tick.
			if (SpawnTimer > SpawnInterval){
			
				SpawnInterval = Random.Range(3, 10);
				// basyo is x truncated toward zero; at or left of -300 no clone is made, but the
				// timer and animation still advance.
				if (basyo > -300){
					SpawnCopy();
				}
				SpawnTimer = 0;

				Direction++;
				if (Direction > 5){
					Direction = 0;
				}

				
			}

			// The six steps show quadrants (0,0.5), (0,0), (0.5,0), (0.5,0.5), then back through
			// (0.5,0) and (0,0).
			if (Direction == 0){
				renderer.material.SetTextureOffset("_MainTex",new Vector2(0, 0.5f));
			}
			if (Direction == 1){
				renderer.material.SetTextureOffset("_MainTex",new Vector2(0, 0));
			}
			if (Direction == 2){
				renderer.material.SetTextureOffset("_MainTex",new Vector2(0.5f, 0));
			}
			if (Direction == 3){
				renderer.material.SetTextureOffset("_MainTex",new Vector2(0.5f, 0.5f));
			}
			if (Direction == 4){
				renderer.material.SetTextureOffset("_MainTex",new Vector2(0.5f, 0));
			}
			if (Direction == 5){
				renderer.material.SetTextureOffset("_MainTex",new Vector2(0, 0));
			}

			
		}

		
	}

	
}
