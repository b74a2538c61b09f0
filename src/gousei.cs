/*
 * Plays a sound and spawns a copy of the object named hikari when this object is
 * Gadget.selectedGameObject and the player taps, drags or clicks. Input sets PlayState to 1; the
 * next Update sets Gadget.bamen to 0, fires both effects and starts a short lockout before input
 * counts again.
 */
using UnityEngine;

[System.Serializable]
public class gousei : MonoBehaviour {
	public int PlayState;
	public float TintValue;
	public int PulseCount;
	public float hankei;
	public AudioClip koukaon;
	public AudioClip koukaon2;
    public gousei() {
        TintValue = 1;
        PulseCount = 1;
        hankei = 1;
    }
	public void PlaySound () {

		if(koukaon) {
			audio.clip=koukaon;
			audio.Play();
		}

	}	



public void SpawnLightCopy () { 

	GameObject tama1;
// Find returns null when no active object has this name; the copy goes at this object's x and y
// with z fixed at 5.
tama1 = GameObject.Find("hikari");
tama1 = (GameObject)Instantiate ( tama1 , new Vector3 ( transform.position.x , transform.position.y, 5), Quaternion.identity ) ;


}	




	// Use this for initialization
	public void Start () {

	}
	
	// Update is called once per frame
	public void Update () {


if(Gadget.bamen==2){

Vector3 pos = transform.position;
pos.x=-100;
transform.position = pos;
}

if(Gadget.bamen==3){
Vector3 pos = transform.position;
pos.x=3.5f;
transform.position = pos;

}




// Counting runs before the state-1 check, so once state 2 is set the value climbs by one each
// frame, reaching 21 and resetting to 0 nineteen frames later; only at 0 is new input accepted.
if(PlayState>1){PlayState++;}					
if(PlayState>20){PlayState=0;}

if(PlayState==1){
Gadget.bamen=0;
PlaySound();
SpawnLightCopy();
PlayState=2;
}

// Only the first touch is read, and its Began and Moved phases are handled the same way.
if(0<Input.touchCount) {

if(Input.GetTouch(0).phase == TouchPhase.Moved){
	if(gameObject == Gadget.selectedGameObject && PlayState==0){
		
		PlaySound();
		PlayState=1;

			
		}

}

if(Input.GetTouch(0).phase == TouchPhase.Began){
	if(gameObject == Gadget.selectedGameObject && PlayState==0){
		
		PlaySound();
		PlayState=1;
		
		
		}

}



}

		if(gameObject == Gadget.selectedGameObject){
			
		if(Input.GetMouseButtonDown(0)&&PlayState==0){

			PlaySound();
			PlayState=1;

		}
		}
	}
}
