/*
 * Animates falling drops that copy a template object. The object named exactly "ametubu" stays
 * put, while each copy falls 0.05 and shrinks 0.001 per physics step and is replaced by a copy of
 * "hajikeru" after 46 steps. On contact, a collider carrying RandomScaleJitter2 bursts the drop,
 * and one carrying pyidou costs 3 hit points and spawns hit effects unless Gadget.noroi is 12.
 */
using UnityEngine;

[System.Serializable]
public class ametubu : MonoBehaviour
{
	
	
	public int LifeTicks;
	public int NameMatch;
	
	public void SpawnCopy(){
		var objj = GameObject.Find("hajikeru");
		objj = (GameObject)Instantiate(objj, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
		
		
	}

	public void SpawnEffects(){
		var objj = GameObject.Find("don");
		objj = (GameObject)Instantiate(objj, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);

		// The spawned objects are found by name in the scene, so they must exist there with
		// exactly these names.
		var objj2 = GameObject.Find("koukaon02");
		objj2 = (GameObject)Instantiate(objj2, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);	
		
		Gadget.dame = 3;
		var dam = GameObject.Find("dame1");
		dam = (GameObject)Instantiate(dam, new Vector3(transform.position.x - 0.5f, transform.position.y - 0.2f, -50), Quaternion.identity);	
	}
	
	public void Start() {
		LifeTicks = 0;

		// Copies are named with "(Clone)", so only the template gets 1 and is never moved or
		// destroyed.
		if (gameObject.name != "ametubu"){
			NameMatch=0;
		}else{
			NameMatch=1;
		}

	}
	
	public void FixedUpdate(){
		if (NameMatch == 0){
			Vector3 pos = transform.position;
			pos.y = pos.y - 0.05f;
			transform.position = pos;
			Vector3 scale = transform.localScale;
			scale.x = scale.x - 0.001f;
			transform.localScale = scale;
			scale = transform.localScale;
			scale.y = scale.y - 0.001f;
			transform.localScale = scale;
			
		}
		LifeTicks++;
		// On step 46 the drop spawns the burst once; Destroy is deferred, so the check also guards
		// any later step that runs before removal.
		if (LifeTicks > 45  && NameMatch == 0){
			if (LifeTicks == 46){
				SpawnCopy();	
			}
			Destroy(gameObject);

		}
		
	}


	public void OnTriggerEnter( Collider collider )
	{
   
		RandomScaleJitter2 kasa = collider.GetComponent(typeof(RandomScaleJitter2)) as RandomScaleJitter2;
		if( kasa == null )
		{
			
		}
		else
		{
			
			SpawnCopy();
			Destroy(gameObject);


		}

		// Runs even when the RandomScaleJitter2 branch has already fired, so a collider carrying
		// both components triggers both outcomes.
		pyidou karada = collider.GetComponent(typeof(pyidou)) as pyidou;
		if( karada == null )
		{return;
			
		}
		else
		{
			
			if (Gadget.noroi != 12){
				Gadget.HitPoints = Gadget.HitPoints - 3;
				SpawnEffects();	
				Destroy(gameObject);			
			}


		}

	

}


	
}
