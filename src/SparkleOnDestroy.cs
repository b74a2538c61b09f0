/*
 * Each frame, once Gadget.EventState is 1 and Gadget.eria is 100, clones two scene objects at this
 * object's position and destroys this object, unless it is named box046.
 */
using UnityEngine;

[System.Serializable]
public class SparkleOnDestroy : MonoBehaviour {
public int IsSpecialBox;

	// Use this for initialization
        public void Start () {

// The name is checked only once here, so renaming the object later does not change the flag.
if(gameObject.name != "box046"){IsSpecialBox=0;}else{IsSpecialBox=1;}

	}
	public void SpawnSparkles () { 

		GameObject tama1;
		// GameObject.Find searches only active objects, so both templates must be active in the
		// scene.
		tama1 = GameObject.Find("kirakira");
		// Depth is fixed at -39 rather than taken from this object.
		tama1 = (GameObject)Instantiate ( tama1 , new Vector3 ( transform.position.x , transform.position.y, -39), Quaternion.identity ) ;
		GameObject tama2;
		tama2 = GameObject.Find("kirakira2");
		tama2 = (GameObject)Instantiate ( tama2 , new Vector3 ( transform.position.x , transform.position.y, -39), Quaternion.identity ) ;


	}	


	// Update is called once per frame
        public void Update () {

// Destroying the object stops further frames, so the clones are spawned once.
if(Gadget.EventState==1 && IsSpecialBox==0 && Gadget.eria==100){SpawnSparkles();Destroy(gameObject);}

	}
}
